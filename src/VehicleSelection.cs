/*
 * At scene start it loads GameEssential additively when Monitor.delegateObject is null, resets the
 * race to countdown and sizes the race counters from total_bikes. It then activates either atv or
 * dirtbike and passes that vehicle's transform and CarUserControl to the camera and finish
 * scripts.
 */
using UnityEngine;
 
public class VehicleSelection : MonoBehaviour
{
    public GameObject atv;
    public GameObject dirtbike;
    public AutoCam autoCamScript;
    public CameraControl cameraControlScript;
    CarUserControl carUserScript;
    public Finish finishScript;
    public bool atvFlag = true;
    public int total_bikes = 5;
    public static int totalCars;
    public int levelFinishedPointNum;
    
    void Awake()
    {
        if(Monitor.delegateObject == null){
            Application.LoadLevelAdditive("GameEssential");
        }
    	Constant_Init.resetRace();
    	Monitor.gameStatus = GameStatus.CountDown;
    	Monitor.alertStatus = 0;
        Monitor.levelFinishedPointNum = levelFinishedPointNum;
        print(Monitor.levelFinishedPointNum);
        // The player starts last; with 5 bikes that is position 5, with 4 opponents.
        Constant_Init.playerPosition = total_bikes;
    	Constant_Init.noOfCars = total_bikes;
    	totalCars = total_bikes;
        Monitor.totalOpponent = total_bikes-1;
        
        if(atvFlag){
            atv.gameObject.SetActive(true);
            carUserScript = atv.GetComponent<CarUserControl>();
            autoCamScript.target = atv.transform;
            cameraControlScript.carUserScript = carUserScript;
            finishScript.carUserScript = carUserScript;
        }else{
            dirtbike.gameObject.SetActive(true);
            carUserScript = dirtbike.GetComponent<CarUserControl>();
            autoCamScript.target = dirtbike.transform;
            cameraControlScript.carUserScript = carUserScript;
            finishScript.carUserScript = carUserScript;

        }
    }
    
}

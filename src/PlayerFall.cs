using UnityEngine;

public class PlayerFall : MonoBehaviour
{
	public static string playerReachedCP = "PlayerReachedThisCheckPoint";
	
	public HitWalls hitWallsScript;
	
	public CarUserControl carUserScript;
    
    private bool checkReached;
    
    private GameObject parentCar;

    private int countPlrCheckPointReached;

	public static Transform hurdle;

	void Start ()
	{
		
		Monitor.plrReached = false;
		
		Monitor.noOfOppReached = 0;

		countPlrCheckPointReached = 0;

	}//void Start ()

	// Update is called once per frame
	void Update ()
	{
		
	}//void Update ()
	
	private void OnTriggerEnter (Collider hit)
	{
		
		// checkReached blocks repeat counting until a CheckPointEnd trigger clears it.
		if (Constant_Init.gameState == 0 && !checkReached && hit.gameObject.tag == "CheckPoint") {

			// Same name as playerReachedCP.
			hit.gameObject.name = "PlayerReachedThisCheckPoint";

			checkReached = true;
			
			Monitor.plrReached = true;

			print ("checkCount " + Constant_Init.checkCount + "." + Constant_Init.checkPointCount);

			// Knock-out when checkCount equals totalCars - checkPointCount - 1; with 6 cars and 2
			// checkpoints, at checkCount 3.
			if (Constant_Init.gameState == 0 && Constant_Init.checkCount == VehicleSelection.totalCars - Constant_Init.checkPointCount - 1) {
				
				parentCar = transform.parent.gameObject;

				// Any nonzero state makes the win check below skip.
				Constant_Init.gameState = 2;

				Constant_Init.knockedOutCarName = "You Are Knocked Out";

				Constant_Init.knockOut = true;
				
				print ("Knock Out");
				
			}//if (Constant_Init.gameState == 0 && Constant_Init.checkCount ==
			else if (!Constant_Init.knockOut) {

				countPlrCheckPointReached ++;

			}//else 

			if (!Constant_Init.knockOut && Constant_Init.gameState == 0) {

				// Win when totalCars - checkPointCount is 2, or after totalCars - 1 counted
				// checkpoints, e.g. 3 with 4 cars.
				if (VehicleSelection.totalCars - Constant_Init.checkPointCount == 2 || countPlrCheckPointReached == VehicleSelection.totalCars - 1) {

					print ("Win");

					Constant_Init.gameState = 1;

					Constant_Init.knockOut = true;

					Constant_Init.knockedOutCarName = "You Won";

				}//if (VehicleSelection.totalCars - Constant_Init.checkPointCount == 2)
			}//if (!Constant_Init.knockOut && Constant_Init.gameState == 0)

			print ("CP Plr" + countPlrCheckPointReached);

		}//if (Constant_Init.gameState == 0 && !checkReached && hit.gameObject.tag == "CheckPoint")

		if (checkReached && hit.gameObject.tag == "CheckPointEnd") {
			
			checkReached = false;
			
			Monitor.plrReached = false;
			
		}//if (checkReached && hit.gameObject.tag == "CheckPointEnd")
		
		// A jump collider crashes only when not jumping; HitWalls.Update acts on the flag.
		if (hit.gameObject.tag == "JumpCollider" && !PlayerJump.jumpFlag && Constant_Init.gameState == 0) {
			
			hitWallsScript.jumpCollider = true;

			// Static, so it holds the last hurdle hit by any instance.
			hurdle = hit.transform;

		}//if (hit.gameObject.tag == "JumpCollider")

		else if (hit.gameObject.tag == "Speed") {
			
			Destroy (hit.gameObject);
			
			carUserScript.booster = true;
			
		}//else if (hit.gameObject.tag == "Speed")

		else if (hit.gameObject.tag == "SpeedJump" && PlayerJump.jumpFlag) {

			Destroy (hit.gameObject);

			carUserScript.booster = true;

		}//else if (hit.gameObject.tag == "SpeedJump" && PlayerJump.jumpFlag)

		// Time pickups follow the same rule, with TimeJump needing a jump.
		if (hit.gameObject.tag == "Time") {

			Destroy (hit.gameObject);

			TimeScript.increaseTime = true;		

			TimeScript.showAddedTime = true;

			print ("timeeeeeeeeeeeeeeeeeee");

		}//if (hit.gameObject.tag == "time")

		else if (hit.gameObject.tag == "TimeJump" && PlayerJump.jumpFlag) {
			
			Destroy (hit.gameObject);

			TimeScript.increaseTime = true;

			TimeScript.showAddedTime = true;
			
		}//else if (hit.gameObject.tag == "TimeJump" &&PlayerJump.jumpFlag)
			
	}//private void OnTriggerEnter (Collider hit)
	
	
	private void OnTriggerStay (Collider hit)
	{
		
		// Runs every physics step inside End; the one-on-one flag moves from 0 to 2 only once.
		if (hit.gameObject.tag == "End") {
			
			if (Monitor.oneOnOn_Flag == 0) {
				
				Monitor.oneOnOn_Flag = 2;
				
			}//if (Monitor.oneOnOn_Flag == 0) 
			
			carUserScript.gameEnd = true;
		}//if (hit.gameObject.tag == "End")
		
	}//private void OnTriggerStay (Collider hit)


}//public class PlayerFall : MonoBehaviour

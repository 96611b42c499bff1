using UnityEngine;

// simple car speed in mph and revs indicator
// add to a GUIText object
[RequireComponent(typeof (GUIText))]
public class CarGUI : MonoBehaviour
{
    private const float MpsToMph = 2.237f;

    public CarController car;
    private string display = "{0:0} mph \nGear: {1:0}/{2:0}\nRevs {3:0%}\nThrottle: {4:0%}\n";

    /// <summary>
    /// Speed is multiplied by 2.237 for the mph figure, so 10 shows as "22 mph"; GearNum is
    /// zero-based, so gear 0 shows as 1.
    /// </summary>
    private void Update()
    {
        
        object[] args = {
                        car.CurrentSpeed*MpsToMph, car.GearNum + 1, 
                        car.NumGears, car.RevsFactor, car.AccelInput
                        };

        guiText.text = string.Format(display, args);
    }
}

using UnityEngine;


[System.Serializable]
public class WheelAlignment_Script : MonoBehaviour
{
        public   WheelCollider CorrespondingCollider; //Wheel collider that you want the object to recieve values from
        public GameObject SlipPrefab; //(OPTIONAL) Effect that should be spawned on no traction
        private float RotationValue;
        
        public    void Update()
        {
                //Raycast setting
                RaycastHit hit = new RaycastHit(); //Values to be gathered from raycast below
                // The ray starts at the collider's centre in world space and reaches
                // suspensionDistance + radius down along the car's up axis.
                var up = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
               
                // On a hit, the wheel centre sits one radius above the contact point. With no
                // ground in reach, it hangs at full suspension extension.
                if(Physics.Raycast(up, -CorrespondingCollider.transform.up, out hit, (CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)))
                {      
                       //If raycast hits 
                       //Place this object 
                       transform.position = hit.point + CorrespondingCollider.transform.up*CorrespondingCollider.radius ;   
                }
                
                else
                {
                      //If raycast doesnt hit
                       //floating in the air
                       
                       transform.position = up -  CorrespondingCollider.transform.up*(CorrespondingCollider.suspensionDistance);
                }
                
               //ACTUAL CODE
               transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
                // rpm is turns per minute. 360 degrees over 60 seconds gives 6 degrees per second
                // per rpm, so 100 rpm turns the wheel 600 degrees a second.
                RotationValue += CorrespondingCollider.rpm*6*Time.deltaTime; //Rotation like a wheel
                
                
                //Spawn Particles if the object slips
                WheelHit slip;
                CorrespondingCollider.GetGroundHit(out slip);
                // Particles spawn only when sideways slip exceeds 2, with one instance per frame
                // while the slip lasts.
                if(Mathf.Abs(slip.sidewaysSlip) <= 2.0f)  return;  //If the slip is small
                if(SlipPrefab)  Instantiate(SlipPrefab, slip.point, Quaternion.identity); //If there is a Slippy Effect it will be placed at the slip position
        }


}

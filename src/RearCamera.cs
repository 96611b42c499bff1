using UnityEngine;

public class RearCamera : MonoBehaviour
{
    
    private void Start()
    {

    }

    private void Update()
    {
		
    }

    private void OnMouseDrag()
    {
		
		// Dragging enables the rear view only while racing; releasing always turns it off.
		if (Constant_Init.gameState == 0) {

            CameraControl.backCam = true;

		}//if (Constant_Init.gameState == 0)

    }//private void OnMouseDrag()

    private void OnMouseUp()
    {

        CameraControl.backCam = false;

    }//private void OnMouseUp()

}//public class RearCamera : MonoBehaviour

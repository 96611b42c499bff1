using UnityEngine;

/// <summary>
/// The fight rider's controls: the Horizontal and Vertical axes steer and drive its bike while the fight
/// runs (gameState 0).
/// </summary>
[RequireComponent(typeof (CarController))]
public class CarUserControlRF : MonoBehaviour
{
	private CarController car;

	private void Awake ()
	{
		car = GetComponent<CarController> ();
	}

	private void FixedUpdate ()
	{
		if (Constant_InitRF.gameState == 0)
			car.Move (CrossPlatformInput.GetAxis ("Horizontal"), CrossPlatformInput.GetAxis ("Vertical"));
	}
}

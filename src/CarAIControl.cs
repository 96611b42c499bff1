using UnityEngine;

/// <summary>
/// Rival rider: while the race runs (gameState 0 of its mode) it rides flat out, steering at its tracker's
/// target; otherwise it gives no input and its bike rolls to a stop.
/// </summary>
[RequireComponent(typeof (CarController))]
public class CarAIControl : MonoBehaviour
{
	public bool booster;
	private CarController car;
	private WaypointProgressTracker tracker;

	private void Awake ()
	{
		car = GetComponent<CarController> ();
		tracker = GetComponent<WaypointProgressTracker> ();
	}

	private void FixedUpdate ()
	{
		if ((tracker is WaypointProgressTrackerRF ? Constant_InitRF.gameState : Constant_Init.gameState) != 0)
			return;
		Vector3 local = transform.InverseTransformPoint (tracker.target.position);
		car.Move (Mathf.Atan2 (local.x, local.z) * Mathf.Rad2Deg / car.maxSteerAngle, 1f);
	}
}

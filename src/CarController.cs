using UnityEngine;

/// <summary>
/// The bike's drive without a physics engine. Move sets throttle and steering; each physics step the bike
/// runs at CurrentSpeed along its forward and the steering turns it. Gears and revs follow the speed.
/// </summary>
public class CarController : MonoBehaviour
{
	public float maxSpeed = 30f;
	public float maxTorque = 30f;
	public float maxSteerAngle = 30f;
	public float brakeRate = 30f;
	public int NumGears = 5;
	[HideInInspector] public bool got_hit, enemyIsFar, enemyIsNear, enemyIsBehind;
	public float CurrentSpeed { get; set; }
	public float CurrentSteerAngle { get; private set; }
	public int GearNum { get; private set; }
	public float RevsFactor { get; private set; }
	public float AccelInput { get; private set; }
	private bool moved;

	public void Move (float steer, float accel)
	{
		moved = true;
		AccelInput = accel = got_hit ? 0 : Mathf.Clamp (accel, -1f, 1f);
		CurrentSteerAngle = got_hit ? 0 : Mathf.Clamp (steer, -1f, 1f) * maxSteerAngle;
		// A rival far ahead of the player eases off, one far behind presses on.
		float top = maxSpeed * (enemyIsFar ? 0.85f : enemyIsBehind ? 1.15f : 1f);
		// Torque sets the pick-up; braking below zero turns into a slow reverse.
		if (accel > 0)
			CurrentSpeed = Mathf.MoveTowards (CurrentSpeed, top, (CurrentSpeed < 0 ? brakeRate : maxTorque * 0.2f) * accel * Time.deltaTime);
		else if (accel < 0)
			CurrentSpeed = Mathf.MoveTowards (CurrentSpeed, -top * 0.25f, (CurrentSpeed > 0 ? brakeRate : maxTorque * 0.2f) * -accel * Time.deltaTime);
	}

	private void FixedUpdate ()
	{
		// Without a Move since the last step the bike rolls on straight, losing speed; a hit bike brakes to a stop.
		if (!moved) {
			AccelInput = 0;
			CurrentSteerAngle = 0;
		}
		moved = false;
		if (got_hit || AccelInput == 0)
			CurrentSpeed = Mathf.MoveTowards (CurrentSpeed, 0, (got_hit ? brakeRate : 2f) * Time.deltaTime);
		float f = Mathf.Clamp01 (Mathf.Abs (CurrentSpeed) / maxSpeed) * NumGears;
		GearNum = Mathf.Min ((int)f, NumGears - 1);
		RevsFactor = Mathf.Clamp01 (f - GearNum);
		transform.Rotate (0, CurrentSteerAngle * CurrentSpeed * Time.deltaTime / 10f, 0);
		Vector3 v = transform.forward * CurrentSpeed;
		Rigidbody rb = rigidbody;
		// A rigidbody moves the bike by its velocity; a kinematic one is held where it is put.
		if (rb == null)
			transform.position += v * Time.deltaTime;
		else if (!rb.isKinematic)
			rb.velocity = v;
	}
}

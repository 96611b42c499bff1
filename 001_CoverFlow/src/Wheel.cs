using UnityEngine;

/// <summary>
/// One wheel of a bike: its model spins with the car's speed and, on a steering wheel, turns with the steer.
/// No physics engine, so the suspension stays at rest (suspensionSpringPos 0).
/// </summary>
public class Wheel : MonoBehaviour
{
	public CarController car;
	public Transform wheelModel;
	public bool steers;
	public float radius = 0.4f;
	[HideInInspector] public float suspensionSpringPos;
	private Quaternion rest;
	private float spin;

	private void Start ()
	{
		rest = wheelModel.localRotation;
	}

	private void Update ()
	{
		spin = Mathf.Repeat (spin + car.CurrentSpeed * Time.deltaTime / radius * Mathf.Rad2Deg, 360f);
		wheelModel.localRotation = rest * Quaternion.Euler (0, steers ? car.CurrentSteerAngle : 0, 0) * Quaternion.Euler (spin, 0, 0);
	}
}

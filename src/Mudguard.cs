using UnityEngine;

public class Mudguard : MonoBehaviour
{
	public Wheel wheel;
	private Quaternion originalRotation;
	private Vector3 offset;
	// Use this for initialization
	void Start () {
		originalRotation = transform.localRotation;
		// The world-space offset to the wheel is taken once and reapplied each frame.
		offset = transform.position - wheel.wheelModel.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Adds the steer angle as yaw to the rest rotation.
		transform.localRotation = originalRotation * Quaternion.Euler(0f, wheel.car.CurrentSteerAngle, 0f);
		transform.position = wheel.wheelModel.transform.position + offset;
	}
}//public class Mudguard : MonoBehaviour

/*
 * Keeps a mudguard on its wheel: it turns with the steering angle and follows the wheel model at a
 * fixed offset.
 */
using UnityEngine;

public class MudguardRF : MonoBehaviour {
	
	public Wheel wheel;
	
	private Quaternion originalRotation;
	private Vector3 offset;
	
	void Start(){
		originalRotation = transform.localRotation;
		
		// The offset is taken once, so later wheel motion moves the mudguard with it but doesn't
		// spin it.
		offset = transform.position - wheel.wheelModel.transform.position;
	}
	
	void Update () {
		
		transform.localRotation = originalRotation * Quaternion.Euler(0,wheel.car.CurrentSteerAngle,0);
		
		transform.position = wheel.wheelModel.transform.position + offset;
		
	}
}

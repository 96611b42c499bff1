/*
 * Offsets this object from its starting local position along its up axis by the wheel's spring
 * position each frame.
 */
using UnityEngine;

public class SuspensionRF : MonoBehaviour {

	public Wheel wheel;
	private Vector3 originalPosition;
	
	
	void Start () {
		originalPosition = transform.localPosition;
	}
	
	void Update () {
		transform.localPosition = originalPosition + wheel.suspensionSpringPos * transform.up;
	}
	
}

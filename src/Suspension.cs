/*
 * Each frame offsets this object from its starting local position along its own up axis by the
 * wheel's suspensionSpringPos.
 */
using UnityEngine;

public class Suspension : MonoBehaviour {
	public Wheel wheel;
	private Vector3 originalPosition;
	void Start () {
		originalPosition = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		transform.localPosition = originalPosition + wheel.suspensionSpringPos * transform.up;
	}
}

using UnityEngine;

public class SmoothLookAt : MonoBehaviour {
	public Transform Target;
	public float Damping = 6.0F;
	public bool Smooth = true;
	/// <summary>
	/// Freezing physics rotation stops the rigidbody from turning against this script.
	/// </summary>
	void Start () {
		// Make the rigid body not change rotation
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
	protected void LateUpdate (){
		if (Target) {
			if (Smooth)
			{
				// Look at and dampen the rotation
				Quaternion rotation = Quaternion.LookRotation(Target.position - transform.position);
				// Covers Damping × deltaTime of the remaining turn, e.g. 6 × 0.016 ≈ 0.1 per
				// frame.
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * Damping);
			}
			else
			{
				// Just lookat
				transform.LookAt(Target);
			}
		}
	}
}

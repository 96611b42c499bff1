using UnityEngine;

/// <summary>
/// The race camera: backCam (held by RearCamera) swings it round to look back at the rider, and it shakes a
/// little at top speed and hard on a crash (carUserScript.shakeCamera / shakeCam).
/// </summary>
public class CameraControl : MonoBehaviour
{
	public static bool backCam;
	public CarUserControl carUserScript;
	public float shakeAmount = 0.05f;
	private Vector3 pos;
	private Quaternion rot;

	private void Start ()
	{
		backCam = false;
		pos = transform.localPosition;
		rot = transform.localRotation;
	}

	private void LateUpdate ()
	{
		transform.localPosition = backCam ? new Vector3 (-pos.x, pos.y, -pos.z) : pos;
		transform.localRotation = backCam ? Quaternion.Euler (0, 180f, 0) * rot : rot;
		if (carUserScript != null && (carUserScript.shakeCamera || carUserScript.shakeCam)) {
			float s = carUserScript.shakeCam ? shakeAmount * 6f : shakeAmount;
			transform.localPosition += new Vector3 (Random.Range (-s, s), Random.Range (-s, s), 0);
		}
	}
}

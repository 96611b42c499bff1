using System.Collections;
using UnityEngine;

/// <summary>
/// The rider's jump: the Jump button lifts the bike in an arc when CarUserControl allows it (jumpCondition:
/// near top speed, on the ground); jumpFlag holds while in the air.
/// </summary>
public class PlayerJump : MonoBehaviour
{
	public static bool jumpCondition;
	public static bool jumpFlag;
	public float height = 3f;
	public float duration = 1f;

	private void Start ()
	{
		jumpCondition = false;
		jumpFlag = false;
	}

	private void Update ()
	{
		if (!jumpFlag && jumpCondition && Constant_Init.gameState == 0 && CrossPlatformInput.GetButton ("Jump"))
			StartCoroutine (jump ());
	}

	private IEnumerator jump ()
	{
		jumpFlag = true;
		float y = 0;
		for (float t = 0; t < duration; t += Time.deltaTime) {
			float up = height * Mathf.Sin (Mathf.PI * t / duration);
			transform.position += Vector3.up * (up - y);
			y = up;
			yield return null;
		}
		transform.position -= Vector3.up * y;
		jumpFlag = false;
	}
}

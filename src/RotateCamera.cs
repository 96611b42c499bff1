/*
 * Turns the tilt input into a roll angle in tiltAroundZ each frame, reading the accelerometer's x
 * on mobile and the Horizontal axis elsewhere.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateCamera : MonoBehaviour
{
	private bool isMobile;

	public float smooth = 5f;

	public float tiltAngle = 90f;

	public float tiltAroundZ;

	public virtual void Start()
	{
		// Overrides the inspector value, so a full input of 1 gives -45 degrees.
		tiltAngle = 45;
		if (Application.isMobilePlatform)
		{
			isMobile = true;
		}
		else
		{
			isMobile = false;
		}
	}

	public virtual void Update()
	{
		if (isMobile)
		{
			tiltAroundZ = Input.acceleration.x * -tiltAngle;
		}
		else
		{
			tiltAroundZ = Input.GetAxis("Horizontal") * -tiltAngle;
		}
	}
}

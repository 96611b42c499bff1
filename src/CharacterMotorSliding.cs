/*
 * Holds tuning values for sliding: on/off, speed, and sideways and speed control.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterMotorSliding
{
	public bool enabled = true;

	public float slidingSpeed = 15f;

	public float sidewaysControl = 1f;

	public float speedControl = 0.4f;
}

using UnityEngine;

/// <summary>
/// One wheel of a bike, as Mudguard and Suspension read it. No physics engine, so the suspension stays at
/// rest (suspensionSpringPos 0).
/// </summary>
public class Wheel : MonoBehaviour
{
	public CarController car;
	public Transform wheelModel;
	[HideInInspector] public float suspensionSpringPos;
}

using UnityEngine;

/// <summary>
/// Follows a rider's progress along the circuit: progress is the route distance nearest the rider, found by
/// projecting the rider on the route around the last value, so it keeps growing past the lap length lap after
/// lap. It publishes the player's (carIndex -1) and each opponent's distance, and one lap's length as
/// TotalTrackLength, and keeps target lookAhead units further on for the AI to steer at.
/// </summary>
public class WaypointProgressTracker : MonoBehaviour
{
	public WaypointCircuit circuit;
	public Transform target;
	public float lookAhead = 15f;
	[HideInInspector] public int carIndex;
	[HideInInspector] public float progress;
	protected float lapLength;

	protected virtual void Awake ()
	{
		carIndex = UtilsClass.GetCarIndex (gameObject.name);
	}

	protected void Start ()
	{
		if (target == null)
			target = new GameObject (gameObject.name + " Target").transform;
		lapLength = circuit.Length;
		// First the nearest point of the whole lap; a rider just behind the start line starts below zero.
		float min = float.MaxValue;
		for (float d = 0; d < lapLength; d++) {
			float m = (circuit.GetRoutePoint (d).position - transform.position).sqrMagnitude;
			if (m < min) {
				min = m;
				progress = d > lapLength / 2 ? d - lapLength : d;
			}
		}
		Update ();
	}

	protected void Update ()
	{
		// A few steps of projection on the route's heading at the last progress.
		for (int i = 0; i < 3; i++) {
			WaypointCircuit.RoutePoint p = circuit.GetRoutePoint (progress);
			float step = Mathf.Clamp (Vector3.Dot (transform.position - p.position, p.direction), -30f, 30f);
			progress += step;
			if (Mathf.Abs (step) < 0.01f)
				break;
		}
		target.position = circuit.GetRoutePoint (progress + lookAhead).position;
		Publish ();
	}

	protected virtual void Publish ()
	{
		Constant_Init.TotalTrackLength = lapLength;
		if (carIndex < 0)
			Constant_Init.playerDistanceCrossed = progress;
		else
			Constant_Init.cPlayerDistanceCrossed[carIndex] = progress;
	}
}

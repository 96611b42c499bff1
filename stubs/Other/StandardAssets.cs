// Stands in for Unity's standard sample scripts the game uses unchanged: CrossPlatformInput, AutoCam, SmoothFollow, Ball, WaypointCircuit.
using UnityEngine;

public static class CrossPlatformInput
{
	public static float GetAxis(string name) => Input.GetAxis(name);
	public static bool GetButton(string name) => Input.GetButton(name);
}

// Camera rig that moves to its target and turns to the target's heading.
public class AutoCam : MonoBehaviour
{
	public Transform target;
	internal float moveSpeed = 3f, turnSpeed = 1f;

	void LateUpdate()
	{
		if (target == null) return;
		transform.position = Vector3.Lerp(transform.position, target.position, Time.deltaTime * moveSpeed);
		transform.rotation = Quaternion.Slerp(transform.rotation, target.rotation, Time.deltaTime * turnSpeed);
	}
}

// Camera that stays `distance` behind and `height` above its target, easing to it, and looks at it.
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f, height = 5f;
	internal float heightDamping = 2f, rotationDamping = 3f;

	void LateUpdate()
	{
		if (target == null) return;
		float angle = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);
		float y = Mathf.Lerp(transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
		Vector3 pos = target.position - Quaternion.Euler(0f, angle, 0f) * Vector3.forward * distance;
		pos.y = y;
		transform.position = pos;
		transform.LookAt(target);
	}
}

// Ball on flat ground (the height it starts at): the move direction pushes its Rigidbody, jump lifts it off the ground.
public class Ball : MonoBehaviour
{
	internal float movePower = 5f, jumpPower = 2f;
	float? groundY;

	public void Move(Vector3 moveDirection, bool jump)
	{
		Rigidbody body = GetComponent<Rigidbody>();
		if (body == null) return;
		float ground = groundY ??= transform.position.y;
		Vector3 v = body.velocity + moveDirection * movePower * Time.deltaTime;
		if (transform.position.y > ground) v.y -= 9.81f * Time.deltaTime;
		else if (v.y < 0f) { v.y = 0f; Vector3 p = transform.position; p.y = ground; transform.position = p; }
		if (jump && transform.position.y <= ground && v.y <= 0f) v.y = jumpPower;
		body.velocity = v;
	}
}

// A closed route through its child transforms, in order.
public class WaypointCircuit : MonoBehaviour
{
	public struct RoutePoint
	{
		public Vector3 position, direction;
		internal RoutePoint(Vector3 position, Vector3 direction) { this.position = position; this.direction = direction; }
	}

	internal Transform[] Waypoints
	{
		get
		{
			var points = new Transform[transform.childCount];
			for (int i = 0; i < points.Length; i++) points[i] = transform.GetChild(i);
			return points;
		}
	}

	public float Length
	{
		get
		{
			Transform[] w = Waypoints;
			float length = 0f;
			for (int i = 0; i < w.Length; i++) length += Vector3.Distance(w[i].position, w[(i + 1) % w.Length].position);
			return length;
		}
	}

	// The point `distance` along the loop (wrapped, negative counts back from the start) and the heading there.
	public RoutePoint GetRoutePoint(float distance)
	{
		Transform[] w = Waypoints;
		float length = Length;
		if (w.Length == 0) return new RoutePoint(transform.position, Vector3.forward);
		if (length <= 0f) return new RoutePoint(w[0].position, Vector3.forward);
		distance %= length;
		if (distance < 0f) distance += length;
		for (int i = 0; ; i++)
		{
			Vector3 a = w[i].position, b = w[(i + 1) % w.Length].position;
			float step = Vector3.Distance(a, b);
			if (distance <= step || i == w.Length - 1)
				return new RoutePoint(step > 0f ? Vector3.Lerp(a, b, distance / step) : a, (b - a).normalized);
			distance -= step;
		}
	}
}

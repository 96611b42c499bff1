// Stand-in for Unity's physics (not the engine): a Rigidbody moves by its velocity each fixed step; colliders and collisions are data.
namespace UnityEngine {
public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1 }
[System.Flags] public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8 }

public class Rigidbody : Component {
	public Vector3 velocity, centerOfMass;
	internal Vector3 angularVelocity;
	public bool isKinematic, freezeRotation;
	public float drag, angularDrag = 0.05f;
	internal float mass = 1;
	public RigidbodyConstraints constraints;
	internal Vector3 position { get => transform.position; set => transform.position = value; }
	internal Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
	internal void AddForce(Vector3 f, ForceMode m = ForceMode.Force) {
		if (isKinematic) return;
		float dt = Time.fixedDeltaTime;
		velocity += m == ForceMode.Force ? f * (dt / mass) : m == ForceMode.Acceleration ? f * dt : m == ForceMode.Impulse ? f / mass : f;
	}
	public void AddRelativeForce(Vector3 f, ForceMode m = ForceMode.Force) => AddForce(transform.TransformDirection(f), m);
	/// <summary>
	/// Unlike Unity, a step only moves the body by velocity times dt and turns it by
	/// angularVelocity: no gravity, drag or collisions.
	/// </summary>
	internal void Step(float dt) {
		if (isKinematic) return;
		var c = constraints; var p = position; var d = velocity * dt;
		position = new Vector3((c & RigidbodyConstraints.FreezePositionX) != 0 ? p.x : p.x + d.x, (c & RigidbodyConstraints.FreezePositionY) != 0 ? p.y : p.y + d.y, (c & RigidbodyConstraints.FreezePositionZ) != 0 ? p.z : p.z + d.z);
		float w = angularVelocity.magnitude;
		if (!freezeRotation && w > 0) rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angularVelocity) * rotation;
	}
}

public class Collider : Component {
	public bool isTrigger;
}
public class BoxCollider : Collider { internal Vector3 center; public Vector3 size = Vector3.one; }
public struct WheelHit { public Vector3 point; public float sidewaysSlip; }
public class WheelCollider : Collider {
	public Vector3 center;
	public float radius = 0.5f, suspensionDistance = 0.3f, motorTorque, steerAngle, rpm;
	/// <summary>
	/// Unlike Unity, no ground or ray hit is ever found.
	/// </summary>
	public bool GetGroundHit(out WheelHit hit) { hit = new WheelHit(); return false; }
}

public struct ContactPoint { public Vector3 point; }
public class Collision {
	public GameObject gameObject { get; set; }
	public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
	internal Collision(GameObject other, params ContactPoint[] contacts) { gameObject = other; this.contacts = contacts; }
}

public struct RaycastHit { public Vector3 point; }
public static class Physics {
	public static bool Raycast(Vector3 o, Vector3 d, out RaycastHit hit, float dist = float.PositiveInfinity, int mask = -1) { hit = new RaycastHit(); return false; }
}
}

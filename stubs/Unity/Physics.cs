// Stand-in for Unity's physics (not the engine): a Rigidbody moves by its velocity each fixed step; colliders and collisions are data.
namespace UnityEngine {
public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
[System.Flags] public enum RigidbodyConstraints {
	None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
	FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
}

public class Rigidbody : Component {
	public Vector3 velocity, angularVelocity, centerOfMass;
	public bool isKinematic, useGravity = true, freezeRotation, detectCollisions = true;
	public float mass = 1, drag, angularDrag = 0.05f, maxAngularVelocity = 7;
	public RigidbodyConstraints constraints;
	public Vector3 position { get => transform.position; set => transform.position = value; }
	public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
	public void AddForce(Vector3 f, ForceMode m = ForceMode.Force) {
		if (isKinematic) return;
		float dt = Time.fixedDeltaTime;
		velocity += m == ForceMode.Force ? f * (dt / mass) : m == ForceMode.Acceleration ? f * dt : m == ForceMode.Impulse ? f / mass : f;
	}
	public void AddForce(float x, float y, float z, ForceMode m = ForceMode.Force) => AddForce(new Vector3(x, y, z), m);
	public void AddRelativeForce(Vector3 f, ForceMode m = ForceMode.Force) => AddForce(transform.TransformDirection(f), m);
	public void AddTorque(Vector3 t, ForceMode m = ForceMode.Force) { if (!isKinematic) angularVelocity += m == ForceMode.Force ? t * (Time.fixedDeltaTime / mass) : m == ForceMode.Impulse ? t / mass : t; }
	public void MovePosition(Vector3 p) => position = p;
	public void MoveRotation(Quaternion q) => rotation = q;
	public void Sleep() { velocity = angularVelocity = Vector3.zero; }
	public void WakeUp() { }
	internal void Step(float dt) {
		if (isKinematic) return;
		var c = constraints; var p = position; var d = velocity * dt;
		position = new Vector3((c & RigidbodyConstraints.FreezePositionX) != 0 ? p.x : p.x + d.x, (c & RigidbodyConstraints.FreezePositionY) != 0 ? p.y : p.y + d.y, (c & RigidbodyConstraints.FreezePositionZ) != 0 ? p.z : p.z + d.z);
		float w = angularVelocity.magnitude;
		if (!freezeRotation && w > 0) rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angularVelocity) * rotation;
	}
}

public class Collider : Component {
	public bool enabled = true, isTrigger;
	public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
}
public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
public class SphereCollider : Collider { public Vector3 center; public float radius = 0.5f; }
public class CapsuleCollider : Collider { public Vector3 center; public float radius = 0.5f, height = 2; }
public class MeshCollider : Collider { public bool convex; }
public struct WheelHit { public Vector3 point, normal, forwardDir, sidewaysDir; public float force, forwardSlip, sidewaysSlip; public Collider collider; }
public class WheelCollider : Collider {
	public Vector3 center;
	public float radius = 0.5f, suspensionDistance = 0.3f, motorTorque, brakeTorque, steerAngle, rpm, mass = 1;
	public bool isGrounded;
	public bool GetGroundHit(out WheelHit hit) { hit = new WheelHit(); return false; }
}

public struct ContactPoint { public Vector3 point, normal; public Collider thisCollider, otherCollider; }
public class Collision {
	public GameObject gameObject { get; set; }
	public Transform transform => gameObject?.transform;
	public Collider collider => gameObject?.GetComponent<Collider>();
	public Rigidbody rigidbody => gameObject?.GetComponent<Rigidbody>();
	public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
	public Vector3 relativeVelocity { get; set; }
	public Collision() { }
	public Collision(GameObject other, params ContactPoint[] contacts) { gameObject = other; this.contacts = contacts; }
}

public struct Ray {
	public Vector3 origin, direction;
	public Ray(Vector3 o, Vector3 d) { origin = o; direction = d.normalized; }
	public Vector3 GetPoint(float d) => origin + direction * d;
}
public struct RaycastHit { public Vector3 point, normal; public float distance; public Collider collider; public Transform transform => collider?.transform; public Rigidbody rigidbody => collider?.attachedRigidbody; }
public static class Physics {
	public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
	public static bool Raycast(Vector3 o, Vector3 d, float dist = float.PositiveInfinity, int mask = -1) => false;
	public static bool Raycast(Vector3 o, Vector3 d, out RaycastHit hit, float dist = float.PositiveInfinity, int mask = -1) { hit = new RaycastHit(); return false; }
	public static bool Raycast(Ray r, out RaycastHit hit, float dist = float.PositiveInfinity, int mask = -1) { hit = new RaycastHit(); return false; }
	public static void IgnoreCollision(Collider a, Collider b, bool ignore = true) { }
}
}

// Stand-in for Unity's object model (not the engine): objects, components, messages, coroutines, Invoke, Instantiate, Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine {
public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

public class Object {
	[NonSerialized] internal string _name = "";
	[NonSerialized] internal bool destroyed;
	[NonSerialized] internal int id = ++Engine.ids;
	public virtual string name { get => _name; set => _name = value; }
	public override string ToString() => name + " (" + GetType().FullName + ")";
	public override bool Equals(object o) => base.Equals(o);
	public override int GetHashCode() => base.GetHashCode();
	static bool Dead(Object o) => (object)o == null || o.destroyed;
	public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
	public static bool operator !=(Object a, Object b) => !(a == b);
	public static implicit operator bool(Object o) => !Dead(o);
	public static T Instantiate<T>(T o, Vector3 p, Quaternion r) where T : Object => (T)Engine.Clone(o, p, r, null, false);
	public static void Destroy(Object o) => Destroy(o, 0);
	internal static void Destroy(Object o, float t) { if ((object)o != null) Engine.doomed.Add((o, Engine.time + t)); }
	public static void DontDestroyOnLoad(Object o) { var g = o as GameObject ?? (o as Component)?.gameObject; if (g != null) g.transform.root.gameObject.keep = true; }
	public static Object FindObjectOfType(Type t) => Engine.FindAll(t, false).FirstOrDefault();
	public static T[] FindObjectsOfType<T>() where T : Object => Engine.FindAll(typeof(T), false).Cast<T>().ToArray();
}

public sealed class GameObject : Object {
	[NonSerialized] internal List<Component> comps = new List<Component>();
	[NonSerialized] internal bool self = true, live = true, keep;
	/// <summary>
	/// This stub accepts any string as a tag, unlike Unity, which throws when a tag not defined in
	/// the project is assigned.
	/// </summary>
	public string tag = "Untagged";
	internal int layer;
	public Transform transform { get; internal set; }
	public GameObject(string name) : this(name, false) { }
	internal GameObject(string n, bool rect) { _name = n; Engine.objects.Add(this); transform = rect ? new RectTransform() : new Transform(); Attach(transform); }
	internal void Attach(Component c) { c.gameObject = this; comps.Add(c); Engine.comps.Add(c); }
	public GameObject gameObject => this;
	public bool activeSelf => self;
	public bool activeInHierarchy => live && !destroyed;
	internal bool active { get => activeInHierarchy; set => SetActive(value); }
	public void SetActive(bool v) { if (self == v) return; self = v; Engine.Refresh(this); }
	public void SetActiveRecursively(bool v) { self = v; foreach (Transform c in transform) c.gameObject.SetActiveRecursively(v); Engine.Refresh(this); }
	public Component AddComponent(Type t) {
		if (t == typeof(RectTransform)) { if (!(transform is RectTransform)) transform.ToRect(); return transform; }
		if (t == typeof(Transform)) return transform;
		foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
			foreach (var x in new[] { r.m_Type0, r.m_Type1, r.m_Type2 }) if (x != null && GetComponent(x) == null) AddComponent(x);
		var c = (Component)Activator.CreateInstance(t, true);
		Attach(c); Engine.Wake(c); return c;
	}
	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	internal Component GetComponent(Type t) => comps.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destroyed);
	public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
	public Component GetComponent(string t) => comps.FirstOrDefault(c => (c.GetType().Name == t || c.GetType().FullName == t) && !c.destroyed);
	internal Component[] GetComponents(Type t) => comps.Where(c => t.IsInstanceOfType(c) && !c.destroyed).ToArray();
	internal T[] GetComponents<T>() => GetComponents(typeof(T)).Cast<T>().ToArray();
	internal IEnumerable<GameObject> Tree(bool all) { if (!all && !live) yield break; yield return this; foreach (var k in transform.kids.ToArray()) foreach (var g in k.gameObject.Tree(all)) yield return g; }
	public void SendMessage(string n, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) => Engine.Require(Engine.Send(this, n, v), n, o);
	internal void SendMessage(string n, SendMessageOptions o) => SendMessage(n, null, o);
	public static GameObject Find(string n) => Engine.FindGo(n, false);
	/// <summary>
	/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
	/// </summary>
	public static GameObject FindWithTag(string t) => FindGameObjectsWithTag(t).FirstOrDefault();
	internal static GameObject[] FindGameObjectsWithTag(string t) => Engine.objects.Where(g => g.live && g.tag == t).ToArray();
	public GUITexture guiTexture => GetComponent<GUITexture>();
	public GUIText guiText => GetComponent<GUIText>();
	internal AudioSource audio => GetComponent<AudioSource>();
	internal Rigidbody rigidbody => GetComponent<Rigidbody>();
	internal Renderer renderer => GetComponent<Renderer>();
	internal Animation animation => GetComponent<Animation>();
}

public class Component : Object {
	[NonSerialized] internal GameObject go;
	[NonSerialized] internal bool awoken;
	public GameObject gameObject { get => go; internal set => go = value; }
	public Transform transform => go?.transform;
	public override string name { get => go?.name ?? _name; set { if (go != null) go.name = value; else _name = value; } }
	public string tag { get => go.tag; set => go.tag = value; }
	internal virtual void OnWake() { }
	public bool active { get => go.active; set => go.active = value; }
	public Component GetComponent(Type t) => go.GetComponent(t);
	public T GetComponent<T>() => go.GetComponent<T>();
	internal T[] GetComponents<T>() => go.GetComponents<T>();
	public GUITexture guiTexture => go.guiTexture;
	public GUIText guiText => go.guiText;
	public AudioSource audio => go.audio;
	public Rigidbody rigidbody => go.rigidbody;
	public Renderer renderer => go.renderer;
	public Animation animation => go.animation;
}

public class Behaviour : Component {
	[SerializeField] internal bool _enabled = true;
	public bool enabled {
		get => _enabled;
		set { if (_enabled == value) return; _enabled = value; if (this is MonoBehaviour m && awoken && go != null && go.live && !destroyed) Engine.Call(m, value ? "OnEnable" : "OnDisable"); }
	}
	internal bool isActiveAndEnabled => _enabled && go != null && go.live;
}

public class MonoBehaviour : Behaviour {
	[NonSerialized] internal bool started;
	public bool useGUILayout { get; set; } = true;
	public static void print(object m) => Debug.Log(m);
	public Coroutine StartCoroutine(IEnumerator e) => Engine.StartCo(this, e, null);
	public Coroutine StartCoroutine(string n, object v = null) {
		var m = Engine.Method(GetType(), n, v != null);
		return m == null ? null : Engine.StartCo(this, (IEnumerator)Engine.Invoke(this, m, v), n);
	}
	public void InvokeRepeating(string n, float t, float rate) => Engine.invokes.Add(new Engine.Inv { m = this, n = n, due = Engine.time + t, rate = rate });
}

public class YieldInstruction { }
public sealed class WaitForSeconds : YieldInstruction { internal float s; public WaitForSeconds(float seconds) { s = seconds; } }
internal sealed class WaitForEndOfFrame : YieldInstruction { }
public sealed class Coroutine : YieldInstruction {
	internal MonoBehaviour owner; internal string tag; internal IEnumerator root; internal Coroutine wait;
	internal Stack<IEnumerator> st = new Stack<IEnumerator>(); internal double until; internal bool eof, done; internal int frame;
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class RequireComponent : Attribute {
	internal Type m_Type0, m_Type1, m_Type2;
	public RequireComponent(Type t) { m_Type0 = t; }
}
public sealed class SerializeField : Attribute { }
public sealed class HideInInspector : Attribute { }
public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }

// The engine's bookkeeping: every live object and component in creation order, coroutines, invokes, destroys.
internal static class Engine {
	internal static int ids;
	internal static double time, real;
	internal static List<GameObject> objects = new List<GameObject>();
	internal static List<Component> comps = new List<Component>();
	internal static List<Coroutine> cos = new List<Coroutine>();
	internal class Inv { internal MonoBehaviour m; internal string n; internal double due; internal float rate; }
	internal static List<Inv> invokes = new List<Inv>();
	internal static List<(Object o, double due)> doomed = new List<(Object, double)>();
	internal static List<Component> pending; // Awake held back while a scene builder runs
	static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

	internal static void Write(string s) => Driver.Write(s);

	internal static MethodInfo Method(Type t, string n, bool arg) {
		if (methods.TryGetValue((t, n, arg), out var m)) return m;
		for (var x = t; m == null && x != null && x != typeof(MonoBehaviour); x = x.BaseType)
			m = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
				.Where(i => i.Name == n && i.GetParameters().Length <= 1).OrderBy(i => i.GetParameters().Length == (arg ? 1 : 0) ? 0 : 1).FirstOrDefault();
		return methods[(t, n, arg)] = m;
	}
	internal static object Invoke(MonoBehaviour b, MethodInfo m, object v) {
		var ps = m.GetParameters();
		if (ps.Length == 1) { var pt = ps[0].ParameterType; if (v == null) v = pt.IsValueType ? Activator.CreateInstance(pt) : null; else if (v is GameObject g && !pt.IsInstanceOfType(v)) v = pt == typeof(Collision) ? new Collision(g) : g.GetComponent(pt);
			else if (!pt.IsInstanceOfType(v) && v is IConvertible) v = Convert.ChangeType(v, pt); }
		return m.Invoke(b, ps.Length == 0 ? null : new[] { v });
	}
	internal static bool Call(MonoBehaviour b, string n, object v = null) {
		var m = Method(b.GetType(), n, v != null);
		if (m == null) return false;
		try { if (Invoke(b, m, v) is IEnumerator e) StartCo(b, e, null); }
		catch (Exception ex) { Fail(b, n, ex); }
		return true;
	}
	static void Fail(MonoBehaviour b, string n, Exception ex) {
		while (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
		Write("exception " + b.GetType().Name + "." + n + ": " + ex.GetType().Name + ": " + ex.Message);
		Console.Error.WriteLine(ex);
	}
	internal static bool Send(GameObject g, string n, object v) {
		if (g == null || !g.live) return false;
		bool any = false;
		foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour m && !m.destroyed) any |= Call(m, n, v);
		return any;
	}
	internal static void Require(bool any, string n, SendMessageOptions o) { if (!any && o == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + n + " has no receiver!"); }

	internal static void Wake(Component c) { if (pending != null) pending.Add(c); else if (c.go.live) Awake(c); }
	internal static void Awake(Component c) {
		if (c.awoken || c.destroyed) return;
		c.awoken = true; c.OnWake();
		if (c is MonoBehaviour m) { Call(m, "Awake"); if (m.enabled && !m.destroyed && m.go.live) Call(m, "OnEnable"); }
	}
	internal static void Refresh(GameObject g) {
		var p = g.transform.parent;
		bool now = g.self && !g.destroyed && (p == null || p.gameObject.live);
		if (now != g.live) {
			g.live = now;
			if (pending == null) foreach (var c in g.comps.ToArray()) {
				if (now) { if (!c.awoken) Awake(c); else if (c is MonoBehaviour m && m.enabled) Call(m, "OnEnable"); }
				else if (c is MonoBehaviour m && c.awoken) { if (m.enabled) Call(m, "OnDisable"); StopCo(k => k.owner == m); }
			}
		}
		foreach (var k in g.transform.kids.ToArray()) Refresh(k.gameObject);
	}
	internal static IEnumerable<Object> FindAll(Type t, bool all) => typeof(GameObject) == t ? objects.Where(g => all || g.live).ToArray()
		: (IEnumerable<Object>)comps.Where(c => t.IsInstanceOfType(c) && !c.destroyed && (all || c.go.live)).ToArray();
	internal static GameObject FindGo(string n, bool all) {
		if (n == null) return null;
		var path = n.TrimStart('/').Split('/');
		foreach (var g in objects.ToArray()) {
			if (!all && !g.live || g.name != path[path.Length - 1]) continue;
			var t = g.transform; int i = path.Length - 1;
			while (i > 0 && t.parent != null && t.parent.name == path[i - 1]) { t = t.parent; i--; }
			if (i == 0 && (!n.StartsWith("/") || t.parent == null)) return g;
		}
		return null;
	}

	// Coroutines
	internal static Coroutine StartCo(MonoBehaviour m, IEnumerator e, string tag) {
		var c = new Coroutine { owner = m, root = e, tag = tag };
		if (e == null) return c;
		if (m.go == null || !m.go.live) { Debug.LogError("Coroutine couldn't be started because the the game object '" + m.name + "' is inactive!"); c.done = true; return c; }
		c.st.Push(e); cos.Add(c); Advance(c); return c;
	}
	static void Advance(Coroutine c) {
		c.until = 0; c.wait = null; c.eof = false; c.frame = Time.frameCount;
		while (c.st.Count > 0) {
			object y;
			try { if (!c.st.Peek().MoveNext()) { c.st.Pop(); continue; } y = c.st.Peek().Current; }
			catch (Exception ex) { Fail(c.owner, "coroutine", ex); break; }
			if (c.done) return;
			if (y is IEnumerator n) { c.st.Push(n); continue; }
			if (y is Coroutine k) { if (k.done) continue; c.wait = k; return; }
			if (y is WaitForSeconds w) c.until = time + w.s;
			else if (y is WaitForEndOfFrame) c.eof = true;
			return;
		}
		c.done = true; cos.Remove(c);
		foreach (var w in cos.Where(x => x.wait == c).ToArray()) Advance(w);
	}
	internal static void StopCo(Predicate<Coroutine> p) { foreach (var c in cos.Where(x => p(x)).ToArray()) { c.done = true; cos.Remove(c); } }
	internal static void RunCoroutines(bool endOfFrame) {
		foreach (var c in cos.ToArray()) {
			if (c.done) continue;
			if (c.owner.destroyed || !c.owner.go.live) { c.done = true; cos.Remove(c); continue; }
			if (endOfFrame ? c.eof : !c.eof && c.frame != Time.frameCount && (c.wait == null || c.wait.done) && time + 1e-6 >= c.until) Advance(c);
		}
	}
	internal static void RunInvokes() {
		foreach (var i in invokes.ToArray()) {
			if (i.m.destroyed) { invokes.Remove(i); continue; }
			if (!i.m.go.live || time + 1e-6 < i.due || !invokes.Contains(i)) continue;
			if (i.rate < 0) invokes.Remove(i); else i.due += Math.Max(i.rate, 1e-4);
			var m = Method(i.m.GetType(), i.n, false);
			if (m == null) Debug.LogError("Trying to Invoke method: " + i.m.GetType().Name + "." + i.n + " couldn't be called.");
			else Call(i.m, i.n);
		}
	}

	// Lifecycle of a frame
	internal static void Broadcast(string n, bool needStart = true) {
		foreach (var c in comps.ToArray())
			if (c is MonoBehaviour m && m.enabled && !m.destroyed && m.go.live && (m.started || !needStart)) Call(m, n);
	}
	internal static void RunStarts() {
		for (int guard = 0; guard < 20; guard++) {
			// One destroyed before it started (in Awake, as at a scene load) never starts.
			var todo = comps.Where(c => c is MonoBehaviour m && !m.started && m.awoken && m.enabled && !m.destroyed && m.go.live && !doomed.Exists(d => d.due <= time + 1e-6 && (ReferenceEquals(d.o, m) || ReferenceEquals(d.o, m.go)))).Cast<MonoBehaviour>().ToArray();
			if (todo.Length == 0) return;
			foreach (var m in todo) if (!m.started && m.enabled && !m.destroyed && m.go.live) { m.started = true; Call(m, "Start"); }
		}
	}
	internal static void RunDestroys() {
		foreach (var d in doomed.ToArray()) if (d.due <= time + 1e-6) { doomed.Remove(d); Kill(d.o); }
	}
	internal static void Kill(Object o) {
		if ((object)o == null || o.destroyed) return;
		if (o is GameObject g) {
			var all = g.Tree(true).ToArray();
			foreach (var x in all) if (x.live) foreach (var c in x.comps.ToArray()) if (c is MonoBehaviour m && m.awoken && m.enabled) Call(m, "OnDisable");
			foreach (var x in all) foreach (var c in x.comps.ToArray()) if (c is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
			g.transform.parent?.kids.Remove(g.transform);
			foreach (var x in all) { x.destroyed = true; x.live = false; objects.Remove(x); foreach (var c in x.comps) { c.destroyed = true; comps.Remove(c); } }
			cos.RemoveAll(c => c.owner.destroyed); invokes.RemoveAll(i => i.m.destroyed);
		} else if (o is Transform) Debug.LogError("Destroying the transform component is not permitted.");
		else if (o is Component c) {
			if (c is MonoBehaviour m && m.awoken) { if (m.enabled && m.go.live) Call(m, "OnDisable"); Call(m, "OnDestroy"); StopCo(k => k.owner == m); invokes.RemoveAll(i => i.m == m); }
			c.destroyed = true; c.go.comps.Remove(c); comps.Remove(c);
		} else o.destroyed = true;
	}

	// Instantiate: copies the tree; references into the copied tree point to the copies.
	internal static Object Clone(Object o, Vector3? pos, Quaternion? rot, Transform parent, bool worldStays) {
		if ((object)o == null) throw new ArgumentException("The Object you want to instantiate is null.");
		var src = o as GameObject ?? (o as Component)?.go;
		// Objects that are neither GameObjects nor components get a shallow member copy here, so
		// array and list fields stay shared with the source. Unity instead copies their serialized
		// data.
		if (src == null) { var copy = (Object)typeof(Object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null); copy.id = ++ids; copy._name = o.name + "(Clone)"; return copy; }
		var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
		var held = pending; pending = pending ?? new List<Component>();
		int first = pending.Count;
		var root = Copy(src, map);
		root.name = src.name + "(Clone)";
		foreach (var kv in map) if (kv.Key is Component c) CopyFields(c, (Component)kv.Value, map);
		root.transform.SetParent(parent, worldStays);
		if (parent == null || pos != null) { root.transform.position = pos ?? src.transform.position; root.transform.rotation = rot ?? src.transform.rotation; }
		var made = pending.Skip(first).ToList();
		if (held == null) { pending = null; foreach (var g in root.Tree(true)) Refresh(g); foreach (var c in made) if (c.go.live) Awake(c); }
		return map[o];
	}
	static GameObject Copy(GameObject s, Dictionary<Object, Object> map) {
		var d = new GameObject(s.name, s.transform is RectTransform) { tag = s.tag, layer = s.layer };
		d.self = s.self; map[s] = d; map[s.transform] = d.transform;
		foreach (var c in s.comps) if (!(c is Transform) && !c.destroyed) { var n = (Component)Activator.CreateInstance(c.GetType(), true); d.Attach(n); map[c] = n; pending.Add(n); }
		foreach (var k in s.transform.kids) Copy(k.gameObject, map).transform.SetParent(d.transform, false);
		return d;
	}
	static void CopyFields(Component s, Component d, Dictionary<Object, Object> map) {
		for (var t = s.GetType(); t != typeof(Object); t = t.BaseType)
			foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
				if (t.Assembly != typeof(Object).Assembly && !f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
				f.SetValue(d, Map(f.GetValue(s), map));
			}
	}
	static object Map(object v, Dictionary<Object, Object> map) {
		if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
		if (v is Array a) { var b = (Array)a.Clone(); for (int i = 0; i < b.Length; i++) b.SetValue(Map(b.GetValue(i), map), i); return b; }
		if (v is IList l && v.GetType().IsGenericType) { var b = (IList)Activator.CreateInstance(v.GetType()); foreach (var x in l) b.Add(Map(x, map)); return b; }
		if (v != null && v.GetType().IsClass && v.GetType().IsDefined(typeof(SerializableAttribute), false) && v.GetType().Assembly != typeof(object).Assembly && !(v is Delegate)) {
			var b = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
			foreach (var f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) f.SetValue(b, Map(f.GetValue(v), map));
			return b;
		}
		return v;
	}
}
}

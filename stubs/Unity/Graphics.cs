// Stand-in for Unity's graphics and GUI classes (not the engine): data only, no drawing; texture and text changes are logged.
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine {
public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
public enum TextAlignment { Left, Center, Right }
public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
public enum AnimationBlendMode { Blend, Additive }

public class Texture : Object {
	public int width { get; set; }
	public int height { get; set; }
	public Texture() { }
	public Texture(string name) { _name = name; }
}
public class Texture2D : Texture {
	public Texture2D(int w, int h) { width = w; height = h; }
	public Texture2D(int w, int h, string name) : this(w, h) { _name = name; }
}
public class Font : Object { public Font() { } public Font(string name) { _name = name; } }
public class Shader : Object { public static Shader Find(string n) => new Shader { _name = n }; }
public class Material : Object {
	readonly Dictionary<string, Texture> tex = new Dictionary<string, Texture>();
	public Shader shader;
	public Color color = Color.white;
	public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
	public Material(Shader s) { shader = s; }
	public Material(Material m) { _name = m.name; shader = m.shader; color = m.color; mainTextureOffset = m.mainTextureOffset; mainTextureScale = m.mainTextureScale; foreach (var kv in m.tex) tex[kv.Key] = kv.Value; }
	public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
	public void SetTexture(string n, Texture t) => tex[n] = t;
	public Texture GetTexture(string n) => tex.TryGetValue(n, out var t) ? t : null;
	public void SetColor(string n, Color c) { if (n == "_Color") color = c; }
	public Color GetColor(string n) => color;
}

public class Renderer : Component {
	public bool enabled = true;
	internal bool visible = true;
	[SerializeField] Material[] mats = { new Material((Shader)null) };
	[System.NonSerialized] bool own;
	public Material[] sharedMaterials { get => mats; set { mats = value; own = false; } }
	public Material sharedMaterial { get => mats.FirstOrDefault(); set => sharedMaterials = new[] { value }; }
	public Material[] materials { get { if (!own) { mats = mats.Select(m => m == null ? null : new Material(m) { _name = m.name + " (Instance)" }).ToArray(); own = true; } return mats; } set { mats = value; own = true; } }
	public Material material { get => materials.FirstOrDefault(); set => materials = new[] { value }; }
	public bool isVisible {
		get => visible;
		set { if (visible == value) return; visible = value; go.SendMessage(value ? "OnBecameVisible" : "OnBecameInvisible", SendMessageOptions.DontRequireReceiver); }
	}
}
public class MeshRenderer : Renderer { }
public class SkinnedMeshRenderer : Renderer { }

public class Camera : Behaviour {
	public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000, depth, orthographicSize = 5;
	public bool orthographic;
	public Color backgroundColor = Color.black;
	public int cullingMask = -1;
	public static Camera main => Engine.comps.OfType<Camera>().FirstOrDefault(c => c.enabled && c.go.live && c.tag == "MainCamera");
	public static Camera[] allCameras => Engine.comps.OfType<Camera>().Where(c => c.enabled && c.go.live).ToArray();
	public float aspect => (float)Screen.width / Screen.height;
	public int pixelWidth => Screen.width;
	public int pixelHeight => Screen.height;
	float Half(float z) => orthographic ? orthographicSize : Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2) * z;
	public Vector3 WorldToScreenPoint(Vector3 p) {
		var l = Quaternion.Inverse(transform.rotation) * (p - transform.position); float h = Half(l.z);
		return h == 0 ? new Vector3(0, 0, l.z) : new Vector3((l.x / (h * aspect) + 1) / 2 * Screen.width, (l.y / h + 1) / 2 * Screen.height, l.z);
	}
	public Vector3 ScreenToWorldPoint(Vector3 s) {
		float h = Half(s.z);
		var l = new Vector3((s.x / Screen.width * 2 - 1) * h * aspect, (s.y / Screen.height * 2 - 1) * h, s.z);
		return transform.position + transform.rotation * l;
	}
	public Vector3 WorldToViewportPoint(Vector3 p) => ScreenToViewportPoint(WorldToScreenPoint(p));
	public Vector3 ViewportToWorldPoint(Vector3 v) => ScreenToWorldPoint(ViewportToScreenPoint(v));
	public Vector3 ViewportToScreenPoint(Vector3 v) => new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
	public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
}

public class GUIElement : Behaviour {
	internal virtual Rect ScreenRect() => new Rect();
	public Rect GetScreenRect(Camera camera = null) => ScreenRect();
	public bool HitTest(Vector3 screenPosition, Camera camera = null) => ScreenRect().Contains(screenPosition);
	internal Vector2 Origin() { var p = transform.position; return new Vector2(p.x * Screen.width, p.y * Screen.height); }
}
public class GUITexture : GUIElement {
	[SerializeField] Texture tex;
	public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	public Rect pixelInset;
	public Texture texture { get => tex; set { if (tex != value) Driver.Write("picture " + name + ": " + (value == null ? "none" : value.name)); tex = value; } }
	internal override Rect ScreenRect() { var o = Origin(); return new Rect(o.x + pixelInset.x, o.y + pixelInset.y, pixelInset.width, pixelInset.height); }
}
public class GUIText : GUIElement {
	[SerializeField] string txt = "";
	public Font font;
	public int fontSize;
	public FontStyle fontStyle;
	public TextAnchor anchor;
	public TextAlignment alignment;
	public Color color = Color.white;
	public Vector2 pixelOffset;
	public float lineSpacing = 1, tabSize = 4;
	public bool richText = true;
	public Material material = new Material((Shader)null);
	public string text { get => txt; set { value = value ?? ""; if (txt != value) Driver.Write("text " + name + ": " + value); txt = value; } }
	internal override Rect ScreenRect() {
		var lines = txt.Split('\n'); float s = fontSize > 0 ? fontSize : 16, w = lines.Max(l => l.Length) * s * 0.5f, h = lines.Length * s * lineSpacing;
		var o = Origin() + pixelOffset; int a = (int)anchor;
		return new Rect(o.x - w * (a % 3) / 2, o.y - h + h * (a / 3) / 2, w, h);
	}
}

public static class GUI {
	public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
	public static int depth;
	public static bool enabled = true;
	public static bool Button(Rect r, string text) => Click(r);
	public static bool Button(Rect r, Texture image) => Click(r);
	internal static bool Click(Rect r) => enabled && Input.GetMouseButtonUp(0) && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	public static void Label(Rect r, string text) { }
	public static void DrawTexture(Rect r, Texture t) { }
	public static void Box(Rect r, string text) { }
}

public class AnimationClip : Object {
	public float length = 1;
	public WrapMode wrapMode;
	public AnimationClip() { }
	public AnimationClip(string name, float length = 1) { _name = name; this.length = length; }
}
[System.Serializable] public class AnimationState {
	public string name; public AnimationClip clip;
	public float speed = 1, time, weight, length = 1;
	public bool enabled;
	public int layer;
	public AnimationBlendMode blendMode;
	public WrapMode wrapMode;
	public float normalizedTime { get => length > 0 ? time / length : 0; set => time = value * length; }
}
public class Animation : Behaviour, IEnumerable<AnimationState> {
	[SerializeField] List<AnimationState> states = new List<AnimationState>();
	public AnimationClip clip;
	public bool playAutomatically = true;
	public WrapMode wrapMode;
	public AnimationState this[string n] { get { var s = states.FirstOrDefault(x => x.name == n); if (s == null) states.Add(s = new AnimationState { name = n, wrapMode = wrapMode }); return s; } }
	public void AddClip(AnimationClip c, string n) { var s = this[n]; s.clip = c; s.length = c.length; s.wrapMode = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode; }
	public AnimationClip GetClip(string n) => states.FirstOrDefault(x => x.name == n)?.clip;
	public int GetClipCount() => states.Count;
	public bool isPlaying => states.Any(s => s.enabled);
	public bool IsPlaying(string n) => states.Any(s => s.name == n && s.enabled);
	public bool Play() => clip != null && Play(clip.name);
	public bool Play(PlayMode m) => Play();
	public bool Play(string n, PlayMode m = PlayMode.StopSameLayer) {
		var s = this[n]; foreach (var o in states) if (o != s) o.enabled = false;
		if (!s.enabled) s.time = 0;
		s.enabled = true; s.weight = 1; Driver.Write("anim " + name + ": " + n); return true;
	}
	public void CrossFade(string n, float fade = 0.3f, PlayMode m = PlayMode.StopSameLayer) => Play(n, m);
	public void Stop() { foreach (var s in states) { s.enabled = false; s.time = 0; } }
	public void Stop(string n) { var s = this[n]; s.enabled = false; s.time = 0; }
	public IEnumerator<AnimationState> GetEnumerator() => states.ToList().GetEnumerator();
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	internal override void OnWake() { if (clip != null) { AddClip(clip, clip.name); if (playAutomatically) Play(); } }
	internal void Tick(float dt) {
		foreach (var s in states.Where(x => x.enabled)) {
			s.time += dt * s.speed;
			if ((s.wrapMode == WrapMode.Once || s.wrapMode == WrapMode.Default) && s.time >= s.length) { s.enabled = false; s.time = 0; }
		}
	}
}

public class ParticleSystem : Component {
	public bool enableEmission = true, loop = true, playOnAwake = true;
	public float emissionRate = 10, startSpeed = 5, startSize = 1, startLifetime = 5, duration = 5;
	public Color startColor = Color.white;
	[SerializeField] bool playing;
	public bool isPlaying => playing;
	public bool isStopped => !playing;
	void Say(string w) => Driver.Write("particles " + name + ": " + w);
	public void Play(bool withChildren = true) { playing = true; Say("play"); }
	public void Stop(bool withChildren = true) { if (playing) Say("stop"); playing = false; }
	public void Pause(bool withChildren = true) => playing = false;
	public void Clear(bool withChildren = true) { }
	public void Emit(int count) => Say("emit " + count);
	internal override void OnWake() { if (playOnAwake) playing = true; }
}
}

// Stand-in for Unity's graphics and GUI classes (not the engine): data only, no drawing; texture and text changes are logged.
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine {
public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
public enum TextAlignment { Left, Center }
public enum WrapMode { Once = 1, Loop = 2, Default = 0, ClampForever = 8 }
public enum PlayMode { StopSameLayer = 0 }
public enum AnimationBlendMode { Blend }

public class Texture : Object {
	internal int width { get; set; }
	internal int height { get; set; }
	internal Texture() { }
}
public class Texture2D : Texture {
	public Texture2D(int w, int h) { width = w; height = h; }
}
public class Font : Object { public Font(string name) { _name = name; } }
internal class Shader : Object { }
public class Material : Object {
	readonly Dictionary<string, Texture> tex = new Dictionary<string, Texture>();
	internal Shader shader;
	internal Color color = Color.white;
	public Vector2 mainTextureOffset;
	internal Vector2 mainTextureScale = Vector2.one;
	internal Material(Shader s) { shader = s; }
	internal Material(Material m) { _name = m.name; shader = m.shader; color = m.color; mainTextureOffset = m.mainTextureOffset; mainTextureScale = m.mainTextureScale; foreach (var kv in m.tex) tex[kv.Key] = kv.Value; }
	public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
	internal void SetTexture(string n, Texture t) => tex[n] = t;
	internal Texture GetTexture(string n) => tex.TryGetValue(n, out var t) ? t : null;
}

public class Renderer : Component {
	internal bool visible = true;
	[SerializeField] Material[] mats = { new Material((Shader)null) };
	[System.NonSerialized] bool own;
	internal Material[] sharedMaterials { get => mats; set { mats = value; own = false; } }
	public Material sharedMaterial { get => mats.FirstOrDefault(); set => sharedMaterials = new[] { value }; }
	internal Material[] materials { get { if (!own) { mats = mats.Select(m => m == null ? null : new Material(m) { _name = m.name + " (Instance)" }).ToArray(); own = true; } return mats; } set { mats = value; own = true; } }
	public Material material { get => materials.FirstOrDefault(); set => materials = new[] { value }; }
	/// <summary>
	/// Here isVisible can be set and sends OnBecameVisible or OnBecameInvisible when the value
	/// changes; in Unity it is read-only and comes from rendering.
	/// </summary>
	public bool isVisible {
		get => visible;
		set { if (visible == value) return; visible = value; go.SendMessage(value ? "OnBecameVisible" : "OnBecameInvisible", SendMessageOptions.DontRequireReceiver); }
	}
}
public class MeshRenderer : Renderer { }

public class Camera : Behaviour {
	internal float fieldOfView = 60;
	public float orthographicSize = 5;
	public bool orthographic;
	public static Camera main => Engine.comps.OfType<Camera>().FirstOrDefault(c => c.enabled && c.go.live && c.tag == "MainCamera");
	internal float aspect => (float)Screen.width / Screen.height;
	float Half(float z) => orthographic ? orthographicSize : Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2) * z;
	internal Vector3 ScreenToWorldPoint(Vector3 s) {
		float h = Half(s.z);
		var l = new Vector3((s.x / Screen.width * 2 - 1) * h * aspect, (s.y / Screen.height * 2 - 1) * h, s.z);
		return transform.position + transform.rotation * l;
	}
}

public class GUIElement : Behaviour {
	internal virtual Rect ScreenRect() => new Rect();
	public bool HitTest(Vector3 screenPosition, Camera camera = null) => ScreenRect().Contains(screenPosition);
	internal Vector2 Origin() { var p = transform.position; return new Vector2(p.x * Screen.width, p.y * Screen.height); }
}
public class GUITexture : GUIElement {
	[SerializeField] Texture tex;
	public Rect pixelInset;
	public Texture texture { get => tex; set { if (tex != value) Driver.Write("picture " + name + ": " + (value == null ? "none" : value.name)); tex = value; } }
	internal override Rect ScreenRect() { var o = Origin(); return new Rect(o.x + pixelInset.x, o.y + pixelInset.y, pixelInset.width, pixelInset.height); }
}
public class GUIText : GUIElement {
	[SerializeField] string txt = "";
	public Font font;
	public int fontSize;
	public TextAnchor anchor;
	public TextAlignment alignment;
	public Color color = Color.white;
	public Vector2 pixelOffset;
	internal float lineSpacing = 1;
	public string text { get => txt; set { value = value ?? ""; if (txt != value) Driver.Write("text " + name + ": " + value); txt = value; } }
	internal override Rect ScreenRect() {
		var lines = txt.Split('\n'); float s = fontSize > 0 ? fontSize : 16, w = lines.Max(l => l.Length) * s * 0.5f, h = lines.Length * s * lineSpacing;
		var o = Origin() + pixelOffset; int a = (int)anchor;
		return new Rect(o.x - w * (a % 3) / 2, o.y - h + h * (a / 3) / 2, w, h);
	}
}

public static class GUI {
	internal static bool enabled = true;
	/// <summary>
	/// Unlike Unity, this draws nothing and only returns whether mouse button 0 was released inside
	/// r this frame, with the mouse y flipped to GUI coordinates.
	/// </summary>
	public static bool Button(Rect r, string text) => Click(r);
	internal static bool Click(Rect r) => enabled && Input.GetMouseButtonUp(0) && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
}

internal class AnimationClip : Object {
	internal float length = 1;
	internal WrapMode wrapMode;
}
[System.Serializable] public class AnimationState {
	internal string name; internal AnimationClip clip;
	public float speed = 1, weight;
	internal float time, length = 1;
	public bool enabled;
	public int layer;
	public AnimationBlendMode blendMode;
	public WrapMode wrapMode;
	public float normalizedTime { get => length > 0 ? time / length : 0; set => time = value * length; }
}
public class Animation : Behaviour {
	[SerializeField] List<AnimationState> states = new List<AnimationState>();
	internal AnimationClip clip;
	internal bool playAutomatically = true;
	internal WrapMode wrapMode;
	/// <summary>
	/// An unknown name adds a new state here instead of giving null as Unity does.
	/// </summary>
	public AnimationState this[string n] { get { var s = states.FirstOrDefault(x => x.name == n); if (s == null) states.Add(s = new AnimationState { name = n, wrapMode = wrapMode }); return s; } }
	internal void AddClip(AnimationClip c, string n) { var s = this[n]; s.clip = c; s.length = c.length; s.wrapMode = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode; }
	internal bool Play() => clip != null && Play(clip.name);
	/// <summary>
	/// Unlike Unity, the mode is ignored and every other state is stopped whatever its layer, and
	/// the result is true even when the state has no clip.
	/// </summary>
	public bool Play(string n, PlayMode m = PlayMode.StopSameLayer) {
		var s = this[n]; foreach (var o in states) if (o != s) o.enabled = false;
		if (!s.enabled) s.time = 0;
		s.enabled = true; s.weight = 1; Driver.Write("anim " + name + ": " + n); return true;
	}
	/// <summary>
	/// The fade length is ignored: this switches at once like Play, where Unity blends over the
	/// fade time.
	/// </summary>
	public void CrossFade(string n, float fade = 0.3f, PlayMode m = PlayMode.StopSameLayer) => Play(n, m);
	internal override void OnWake() { if (clip != null) { AddClip(clip, clip.name); if (playAutomatically) Play(); } }
	internal void Tick(float dt) {
		foreach (var s in states.Where(x => x.enabled)) {
			s.time += dt * s.speed;
			if ((s.wrapMode == WrapMode.Once || s.wrapMode == WrapMode.Default) && s.time >= s.length) { s.enabled = false; s.time = 0; }
		}
	}
}

public class ParticleSystem : Component {
	public bool enableEmission = true;
}
}

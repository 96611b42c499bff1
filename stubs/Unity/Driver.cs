// Stand-in for Unity's player loop (not the engine): the Driver that Play and the tests use to load scenes, step frames, feed input and read the log.
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine {
public static class Driver {
	internal static List<(string name, Action build)> scenes = new List<(string, Action)>();
	static readonly List<string> log = new List<string>();
	public static List<string> Log => log;
	public static event Action<string> Logged;
	public static void Write(string line) { log.Add(line); Logged?.Invoke(line); }
	internal static float FrameTime { get; set; } = 0.02f;
	public static string DumpPrefs() => string.Join(" ", PlayerPrefs.store.Select(kv => kv.Key + "=" + System.Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture)));
	public static string PrefsFile { get => PlayerPrefs.file; set { PlayerPrefs.file = value; if (value != null && System.IO.File.Exists(value)) PlayerPrefs.Load(); } }

	public static void Reset() {
		foreach (var c in Engine.comps) c.destroyed = true;
		foreach (var g in Engine.objects) { g.destroyed = true; g.live = false; }
		Engine.objects.Clear(); Engine.comps.Clear(); Engine.cos.Clear(); Engine.invokes.Clear(); Engine.doomed.Clear(); Engine.pending = null;
		scenes.Clear(); log.Clear(); Input.Clear(); PlayerPrefs.file = null; PlayerPrefs.store.Clear();
		Engine.time = Engine.real = Time.levelStart = 0; Time.frames = 0; Time.dt = 0; Time.fdt = 0.02f; Time.scale = 1; FrameTime = 0.02f;
		Screen.w = 960; Screen.h = 640; Screen.orientation = ScreenOrientation.LandscapeLeft;
		Application.platform = RuntimePlatform.Android; Application.pendingLevel = null; Application.loadedLevelName = ""; Application.loadedLevel = -1;
		Random.InitState(0);
		GoogleMobileAd.Reset(); UM_InAppPurchaseManager.AnswerPaidForTest = false;
	}

	public static void AddScene(string name, Action build) => scenes.Add((name, build));
	internal static string SceneName(int i) => i >= 0 && i < scenes.Count ? scenes[i].name : "#" + i;
	public static void Load(string name) => Load(name, false);
	static void Load(string name, bool additive) {
		int i = scenes.FindIndex(s => s.name == name);
		if (i < 0) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return; }
		if (!additive) {
			foreach (var g in Engine.objects.ToArray()) if (!g.destroyed && g.transform.parent == null && !g.keep) Engine.Kill(g);
			Application.loadedLevelName = name; Application.loadedLevel = i; Time.levelStart = Engine.time;
		}
		Write("scene " + name + (additive ? " (additive)" : ""));
		var made = Engine.pending = new List<Component>();
		try { scenes[i].build(); } finally { Engine.pending = null; }
		foreach (var c in made) if (!c.destroyed && c.go.live) Engine.Awake(c);
		Engine.RunDestroys();
	}

	public static void Step(int frames = 1) { for (int i = 0; i < frames; i++) Frame(); }
	public static void Run(float seconds) => Step((int)Math.Ceiling(seconds / FrameTime - 1e-4));
	/// <summary>
	/// Unlike Unity, which runs FixedUpdate on its own fixed interval (zero, one or several times a
	/// frame), this runs it exactly once per frame with Time.fixedDeltaTime set to the scaled frame
	/// time, and skips it and rigidbody motion entirely while Time.scale is 0.
	/// </summary>
	static void Frame() {
		Time.frames++; Time.dt = FrameTime * Time.scale; Engine.time += Time.dt; Engine.real += FrameTime;
		Engine.RunStarts();
		if (Time.scale > 0) {
			Time.fdt = Time.dt; Engine.Broadcast("FixedUpdate");
			foreach (var r in Engine.comps.OfType<Rigidbody>().ToArray()) if (!r.destroyed && r.go.live) r.Step(Time.dt);
		}
		Engine.Broadcast("Update");
		Engine.RunCoroutines(false);
		Engine.RunInvokes();
		foreach (var a in Engine.comps.OfType<Animation>().ToArray()) if (a.enabled && !a.destroyed && a.go.live) a.Tick(Time.dt);
		Engine.Broadcast("LateUpdate");
		Engine.Broadcast("OnGUI");
		Engine.RunCoroutines(true);
		Engine.RunDestroys();
		var next = Application.pendingLevel;
		if (next != null) { Application.pendingLevel = null; Load(next, Application.pendingAdditive); }
		Input.EndFrame();
	}

	public static void SetAxis(string name, float value) => Input.axes[name] = value;
	public static void SetButton(string name, bool down) => Input.Set("b:" + name, down);
	public static void SetKey(KeyCode key, bool down) => Input.Set("k:" + key.ToString().ToLowerInvariant(), down);
	public static void SetMouse(float x, float y) => Input.mouse = new Vector3(x, y, 0);
	public static void SetMouseButton(int button, bool down) => Input.Set("m:" + button, down);
	public static void SetAcceleration(Vector3 a) => Input.accel = a;
	public static void SetScreen(int width, int height) { Screen.w = width; Screen.h = height; }
	public static void SetTouch(int fingerId, TouchPhase phase, float x, float y) {
		var p = new Vector2(x, y); int i = Input.touchList.FindIndex(t => t.fingerId == fingerId);
		var n = new Touch { fingerId = fingerId, position = p, phase = phase, tapCount = 1, deltaTime = FrameTime };
		if (i < 0) Input.touchList.Add(n); else { n.deltaPosition = p - Input.touchList[i].position; Input.touchList[i] = n; }
	}

	public static void Send(GameObject go, string message, object arg = null) => Engine.Send(go, message, arg);
	public static void Click(GameObject go) {
		foreach (var m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton" }) Engine.Send(go, m, null);
		var b = go.GetComponent<UI.Button>();
		if (b != null && b.interactable && b.isActiveAndEnabled) b.onClick.Invoke();
	}
	public static GameObject Find(string nameOrPath) => Engine.FindGo(nameOrPath, true);
}
}

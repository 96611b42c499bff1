// Stand-in for Unity's Time, Input and Screen (not the engine): values the Driver advances and sets.
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine {
public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }
public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }
public enum KeyCode {
	None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
	Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
	A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
	UpArrow = 273, DownArrow, RightArrow, LeftArrow, RightShift = 303, LeftShift, RightControl, LeftControl,
	Menu = 319, Mouse0 = 323, Mouse1, Mouse2
}

public static class Time {
	internal static float dt, fdt = 0.02f, scale = 1;
	internal static int frames;
	internal static double levelStart;
	public static float time => (float)Engine.time;
	public static float deltaTime => dt;
	internal static float fixedDeltaTime { get => fdt; set => fdt = value; }
	public static float timeScale { get => scale; set => scale = value < 0 ? 0 : value; }
	internal static int frameCount => frames;
}

public struct Touch {
	internal int fingerId { get; set; }
	public Vector2 position { get; set; }
	internal Vector2 deltaPosition { get; set; }
	internal float deltaTime { get; set; }
	internal int tapCount { get; set; }
	public TouchPhase phase { get; set; }
}

public static class Input {
	internal static Dictionary<string, float> axes = new Dictionary<string, float>();
	internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
	internal static List<Touch> touchList = new List<Touch>();
	internal static Vector3 mouse, accel = new Vector3(0, 0, -1);
	internal static DeviceOrientation orient = DeviceOrientation.LandscapeLeft;
	internal static void Clear() { axes.Clear(); held.Clear(); down.Clear(); up.Clear(); touchList.Clear(); mouse = Vector3.zero; accel = new Vector3(0, 0, -1); orient = DeviceOrientation.LandscapeLeft; }
	internal static void Set(string k, bool d) { if (d) { if (held.Add(k)) down.Add(k); } else if (held.Remove(k)) up.Add(k); }
	internal static void EndFrame() {
		down.Clear(); up.Clear();
		touchList = touchList.Where(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
			.Select(t => { t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; return t; }).ToList();
	}
	/// <summary>
	/// An axis that was never set reads 0 in this stub, where Unity throws an ArgumentException for
	/// an axis that is not set up.
	/// </summary>
	public static float GetAxis(string n) => axes.TryGetValue(n, out var v) ? v : 0;
	// "Fire1" is also mouse button 0, as in Unity's default input settings.
	static bool B(HashSet<string> s, string n) => s.Contains("b:" + n) || n == "Fire1" && s.Contains("m:0");
	/// <summary>
	/// A button name with no entry gives false in this stub, where Unity throws for a button that
	/// is not set up.
	/// </summary>
	internal static bool GetButton(string n) => B(held, n);
	public static bool GetButtonDown(string n) => B(down, n);
	public static bool GetButtonUp(string n) => B(up, n);
	internal static bool GetMouseButton(int b) => held.Contains("m:" + b);
	public static bool GetMouseButtonDown(int b) => down.Contains("m:" + b);
	public static bool GetMouseButtonUp(int b) => up.Contains("m:" + b);
	public static Vector3 mousePosition => mouse;
	public static int touchCount => touchList.Count;
	public static Touch GetTouch(int i) => touchList[i];
	public static Vector3 acceleration => accel;
	public static DeviceOrientation deviceOrientation => orient;
}

public static class Screen {
	/// <summary>
	/// The screen is 960 by 640 until the driver changes w and h, where Unity reports the real
	/// display or window size.
	/// </summary>
	internal static int w = 960, h = 640;
	public static int width => w;
	public static int height => h;
	public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
}
}

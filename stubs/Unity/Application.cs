// Stand-in for Unity's Application and Debug (not the engine): scene loading through the Driver's builders, and the log.
namespace UnityEngine {
public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, WP8Player = 20, WP = 20 }

public static class Application {
	internal static string pendingLevel; internal static bool pendingAdditive;
	public static string loadedLevelName { get; internal set; } = "";
	public static int loadedLevel { get; internal set; } = -1;
	public static int levelCount => Driver.scenes.Count;
	public static bool isLoadingLevel => pendingLevel != null;
	public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
	public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.WP8Player;
	public static bool isEditor => false;
	public static bool isPlaying => true;
	public static int targetFrameRate { get; set; } = -1;
	public static bool runInBackground { get; set; }
	public static string persistentDataPath => "/tmp";
	public static void LoadLevel(string n) { pendingLevel = n; pendingAdditive = false; }
	public static void LoadLevel(int i) => LoadLevel(Driver.SceneName(i));
	public static void LoadLevelAdditive(string n) { pendingLevel = n; pendingAdditive = true; }
	public static void LoadLevelAdditive(int i) => LoadLevelAdditive(Driver.SceneName(i));
	public static void OpenURL(string url) => Driver.Write("app openurl " + url);
	public static void Quit() => Driver.Write("app quit");
}

public static class Debug {
	static string S(object m) => m == null ? "Null" : m.ToString();
	public static void Log(object m) => Driver.Write("log " + S(m));
	public static void Log(object m, Object context) => Log(m);
	public static void LogWarning(object m) => Log(m);
	public static void LogWarning(object m, Object context) => Log(m);
	public static void LogError(object m) => Log(m);
	public static void LogError(object m, Object context) => Log(m);
	public static void LogException(System.Exception e) => Log(e.GetType().Name + ": " + e.Message);
	public static void DrawLine(Vector3 a, Vector3 b) { }
	public static void DrawLine(Vector3 a, Vector3 b, Color c, float d = 0) { }
	public static void DrawRay(Vector3 a, Vector3 d) { }
	public static void DrawRay(Vector3 a, Vector3 d, Color c, float t = 0) { }
}
}

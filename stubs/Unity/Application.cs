// Stand-in for Unity's Application and Debug (not the engine): scene loading through the Driver's builders, and the log.
namespace UnityEngine {
public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, WP8Player = 20 }

public static class Application {
	internal static string pendingLevel; internal static bool pendingAdditive;
	public static string loadedLevelName { get; internal set; } = "";
	public static int loadedLevel { get; internal set; } = -1;
	public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
	public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.WP8Player;
	public static int targetFrameRate { get; set; } = -1;
	public static void LoadLevel(string n) { pendingLevel = n; pendingAdditive = false; }
	public static void LoadLevel(int i) => LoadLevel(Driver.SceneName(i));
	public static void LoadLevelAdditive(string n) { pendingLevel = n; pendingAdditive = true; }
}

public static class Debug {
	static string S(object m) => m == null ? "Null" : m.ToString();
	public static void Log(object m) => Driver.Write("log " + S(m));
	/// <summary>
	/// Warnings and errors go out as plain log lines here, unlike Unity, which marks them with
	/// their own log type.
	/// </summary>
	public static void LogWarning(object m) => Log(m);
	public static void LogError(object m) => Log(m);
}
}

// Stand-in for Unity's audio (not the engine): no sound; each play and stop is logged.
namespace UnityEngine {
public enum AudioRolloffMode { Logarithmic, Linear, Custom }
public class AudioClip : Object {
	public float length;
	public AudioClip() { }
	public AudioClip(string name, float length = 0) { _name = name; this.length = length; }
}
public static class AudioListener {
	public static float volume { get; set; } = 1;
	public static bool pause { get; set; }
}
public class AudioSource : Behaviour {
	public AudioClip clip;
	public float volume = 1, pitch = 1, minDistance = 1, maxDistance = 500, time;
	public bool mute, loop, playOnAwake = true;
	public AudioRolloffMode rolloffMode;
	[System.NonSerialized] bool playing; [System.NonSerialized] double started;
	public bool isPlaying => playing && (loop || Engine.real < started + (clip?.length ?? 0));
	internal static void Say(string who, AudioClip c, bool muted) => Driver.Write("sound " + who + ": " + c.name + (muted ? " (muted)" : ""));
	public void Play() { if (clip == null) return; playing = true; started = Engine.real; Say(name, clip, mute || AudioListener.pause || !isActiveAndEnabled); }
	public void Play(ulong delay) => Play();
	public void PlayOneShot(AudioClip c, float volumeScale = 1) { if (c != null) Say(name, c, mute || AudioListener.pause || !isActiveAndEnabled); }
	public void Stop() { if (isPlaying) Driver.Write("stop " + name + ": " + clip.name); playing = false; }
	public void Pause() => playing = false;
	public static void PlayClipAtPoint(AudioClip c, Vector3 p, float volume = 1) { if (c != null) Say("One shot audio", c, AudioListener.pause); }
	internal override void OnWake() { if (playOnAwake && clip != null && enabled) Play(); }
}
}

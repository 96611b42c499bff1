// Stand-in for Unity's audio (not the engine): no sound; each play and stop is logged.
namespace UnityEngine {
public enum AudioRolloffMode { Logarithmic, Linear }
public class AudioClip : Object {
	internal float length;
	public AudioClip(string name, float length = 0) { _name = name; this.length = length; }
}
public class AudioSource : Behaviour {
	public AudioClip clip;
	public float volume = 1, pitch = 1;
	public bool mute, loop, playOnAwake = true;
	public AudioRolloffMode rolloffMode;
	[System.NonSerialized] bool playing; [System.NonSerialized] double started;
	/// <summary>
	/// The end time here ignores pitch. In Unity, a pitch other than 1 changes how long the clip
	/// plays.
	/// </summary>
	public bool isPlaying => playing && (loop || Engine.real < started + (clip?.length ?? 0));
	internal static void Say(string who, AudioClip c, bool muted) => Driver.Write("sound " + who + ": " + c.name + (muted ? " (muted)" : ""));
	public void Play() { if (clip == null) return; playing = true; started = Engine.real; Say(name, clip, mute || !isActiveAndEnabled); }
	public void PlayOneShot(AudioClip c, float volumeScale = 1) { if (c != null) Say(name, c, mute || !isActiveAndEnabled); }
	public void Stop() { if (isPlaying) Driver.Write("stop " + name + ": " + clip.name); playing = false; }
	internal override void OnWake() { if (playOnAwake && clip != null && enabled) Play(); }
}
}

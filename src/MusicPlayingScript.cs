/*
 * Keeps one persistent audio object across scene loads. Awake marks it to survive loads and
 * destroys any later copy. Start adds a looping background source and a one-shot effects source
 * exposed as the static source. Update polls static flags in Monitor each frame to start or stop
 * music, play queued blast effects and mute effects. Because source is assigned in Start, other
 * scripts check it for null before use.
 */
using UnityEngine;
using System;

[Serializable]
public class MusicPlayingScript : MonoBehaviour
{
	public AudioClip bgMusic;
	public AudioClip blastEffect;
	public AudioClip buttonEffect;
	private AudioSource backgroungMusic;
	[NonSerialized]
	public static string currentMusicFlag;
	[NonSerialized]
	public static string targetMusicFlag;
	[NonSerialized]
	public static bool isCreated;
	[NonSerialized]
	public static AudioSource source;
	[NonSerialized]
	public static MusicPlayingScript @delegate;
	
	public virtual void Awake()
	{
		GameObject.DontDestroyOnLoad(transform.gameObject);
		targetMusicFlag = "menu";
		// An unset preference reads as 0, so both settings default to 1, which Update treats as
		// on.
		if (PlayerPrefs.GetInt("music") == 0)
		{
			PlayerPrefs.SetInt("music", 1);
		}
		if (PlayerPrefs.GetInt("effects") == 0)
		{
			PlayerPrefs.SetInt("effects", 1);
		}
		// If an instance already exists, this copy destroys itself and leaves @delegate on the
		// live one.
		if (isCreated)
		{
			GameObject.Destroy(transform.gameObject);
			return;
		}
		@delegate = this;
		isCreated = true;
	}
	
	public virtual void Start()
	{
		Monitor.isMusicOn = PlayerPrefs.GetInt("music", 1);
		backgroungMusic = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		backgroungMusic.loop = true;
		backgroungMusic.playOnAwake = true;
		backgroungMusic.clip = bgMusic;
		backgroungMusic.volume = 0.7f;
		backgroungMusic.pitch = 1;
		backgroungMusic.rolloffMode = AudioRolloffMode.Linear;
		source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		source.volume = 1;
		source.pitch = 1;
		source.rolloffMode = AudioRolloffMode.Linear;
	}
	
	public virtual void Update()
	{
		// Music is started or stopped only when the target changes, so Play is not restarted every
		// frame.
		if (Monitor.isMusicOn == 1 && currentMusicFlag != targetMusicFlag)
		{
			if (targetMusicFlag == "menu")
			{
				backgroungMusic.Play();
			}
			if (targetMusicFlag == "game")
			{
				backgroungMusic.Stop();
			}
			currentMusicFlag = targetMusicFlag;
		}
		if (Monitor.isMusicOn == 2 && backgroungMusic.isPlaying)
		{
			backgroungMusic.Stop();
			// Clearing the current flag makes the next frame with music back on re-apply the
			// target and restart the menu music.
			currentMusicFlag = string.Empty;
		}
		if (Monitor.playEffect == 1)
		{
			// Three copies of the clip are layered at once, and the flag is reset to 0 so each
			// request plays only once.
			source.PlayOneShot(blastEffect);
			source.PlayOneShot(blastEffect);
			source.PlayOneShot(blastEffect);
			Monitor.playEffect = 0;
		}
		if (Monitor.playEffect == 2)
		{
			source.PlayOneShot(blastEffect);
			source.PlayOneShot(blastEffect);
			source.PlayOneShot(blastEffect);
			Monitor.playEffect = 0;
		}
		if (Monitor.isEffectsOn == 1)
		{
			source.mute = false;
		}
		else
		{
			source.mute = true;
		}
	}
	
	public virtual void playButtonEffect()
	{
		source.PlayOneShot(buttonEffect);
	}
}

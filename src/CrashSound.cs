using UnityEngine;

public class CrashSound : MonoBehaviour
{
	public AudioClip crash;
	public AudioClip signal;
	public AudioClip signal2;

	private void Start ()
	{
		// A setting of 2 stops this source's own clip at start; one-shot effects are gated
		// separately.
		if (Monitor.isMusicOn == 2) {
			audio.Stop ();

		}//if (Monitor.isMusicOn == 2)
	}//void Start ()

	private void Update ()
	{

		if (Monitor.isEffectsOn == 1) {

			// Only one cue plays per frame, with crash first; any other flag stays set and plays
			// on a later frame.
			if (HitWalls.crashSounds) {

				HitWalls.crashSounds = false;

				audio.PlayOneShot (crash, 0.7f);

			}//if (HitWalls.crashSounds)

			else if (AnimationPlaying.signal1) {

				AnimationPlaying.signal1 = false;

				audio.PlayOneShot (signal);

			}//else if (AnimationPlaying.signal1)

			else if (AnimationPlaying.signal2) {

				AnimationPlaying.signal2 = false;

				audio.PlayOneShot (signal2);

			}//else if (AnimationPlaying.signal2)

		}//if (Monitor.isEffectsOn == 1)

		// These statuses always mute; otherwise the source is unmuted only when the setting is 1.
		if (Monitor.gameStatus == 10 || Monitor.gameStatus == 21 || Monitor.gameStatus == 22 || Monitor.gameStatus == 23 || Monitor.gameStatus == 24)
			audio.mute = true;
		else if (Monitor.isMusicOn == 1)
			audio.mute = false;

	}//void Update ()


}//public class CrashSound : MonoBehaviour

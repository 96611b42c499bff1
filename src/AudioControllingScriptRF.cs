/*
 * Plays sound effects on request. Each instance registers itself in a static field on Awake, and
 * other scripts call ControllingAudio with a ConstantScriptRF key, which picks one clip and plays
 * it once at full volume on the component's audio source.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioControllingScriptRF : MonoBehaviour
{
	public AudioClip hit;

	public AudioClip enemyFall;

	public AudioClip playerFall;

	public AudioClip buttonClick;

	public AudioClip bikeStart;

	public AudioClip changeBike;

	[NonSerialized]
	public static AudioControllingScriptRF audioControlling;

	public virtual void Awake()
	{
		audioControlling = this;
	}

	public virtual void ControllingAudio(int Key)
	{
		if (Key == ConstantScriptRF.HIT)
		{
			audio.PlayOneShot(hit, 1f);
		}
		else if (Key == ConstantScriptRF.ENEMYFALL)
		{
			audio.PlayOneShot(enemyFall, 1f);
		}
		else if (Key == ConstantScriptRF.PLAYERFALL)
		{
			audio.PlayOneShot(playerFall, 1f);
		}
		else if (Key == ConstantScriptRF.BUTTONCLICK)
		{
			audio.PlayOneShot(buttonClick, 1f);
		}
		else if (Key == ConstantScriptRF.BIKESTART)
		{
			audio.PlayOneShot(bikeStart, 1f);
		}
		else
		{
			// A key that matches none of the six constants returns here and plays nothing.
			if (Key != ConstantScriptRF.CHANGEBIKE)
			{
				return;
			}
			audio.PlayOneShot(changeBike, 1f);
		}
		return;
	}
}

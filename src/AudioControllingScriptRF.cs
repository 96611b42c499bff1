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
		// The last instance to wake becomes the shared player other scripts call. It must exist
		// before any ChangeColorRF click.
		audioControlling = this;
	}

	public virtual void ControllingAudio(int Key)
	{
		if (Key == 1)
		{
			audio.PlayOneShot(hit, (float)1);
		}
		else if (Key == 2)
		{
			audio.PlayOneShot(enemyFall, (float)1);
		}
		else if (Key == 3)
		{
			audio.PlayOneShot(playerFall, (float)1);
		}
		else if (Key == 4)
		{
			audio.PlayOneShot(buttonClick, (float)1);
		}
		else if (Key == 5)
		{
			audio.PlayOneShot(bikeStart, (float)1);
		}
		else
		{
			// Keys outside 1 to 6 play nothing.
			if (Key != 6)
			{
				return;
			}
			audio.PlayOneShot(changeBike, (float)1);
		}
		return;
	}

	public virtual void Main()
	{
	}
}

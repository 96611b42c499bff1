/*
 * Loads which weapons are unlocked and copies each unlocked pair into the animation script's
 * weapon arrays.
 */
using System;

using UnityEngine;

[Serializable]
public class WeaponRF : MonoBehaviour
{
	public GameObject[] RightWeapon;

	public GameObject[] LeftWeapon;

	public string[] weponsName;

	public AnimationPlayingRF animationPlayingScript;

	public int counter;

	[NonSerialized]
	public static int[] weponArray = new int[]
	{
		1,
		1,
		0,
		0,
		0,
		0
	};

	public virtual void Start()
	{
		// Saved keys Weapon-1 to Weapon-4 fill slots 2 to 5 and default to locked, 0; slots 0 and
		// 1 stay unlocked.
		for (int i = 1; i < 5; i++)
		{
			weponArray[i + 1] = PlayerPrefs.GetInt("Weapon-" + i, 0);
		}
		for (int j = 2; j < 6; j++)
		{
			if (weponArray[j] == 1)
			{
				// Packs the unlocked weapons densely from counter's starting value, so weapons 2
				// and 5 unlocked land at positions 0 and 1.
				animationPlayingScript.RightWeapons[counter] = RightWeapon[j];
				animationPlayingScript.LeftWeapons[counter] = LeftWeapon[j];
				counter++;
				animationPlayingScript.setingRandom_No++;
			}
		}
	}
}

/*
 * Cycles the player's bike and character textures through a shared index when this object is
 * clicked. Each click runs a coroutine that plays the change sound, waits, applies the same index
 * to the character, bike and tyre renderers, then advances the index. Static flags stop a new
 * click from starting a change while one is still running.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ChangeColorRF : MonoBehaviour
{
	public Texture2D[] PlayerCarColor_L;

	public Texture2D[] CharacterColor;

	public Renderer PlayerBikeRenderer;

	public Renderer PlayerBikeRenderer_tyre1;

	public Renderer PlayerBikeRenderer_tyre2;

	public Renderer characterRenderer1;

	public Renderer characterRenderer2;

	[NonSerialized]
	public static int counter_of_PlayerTexture;

	public bool TextureChangeFlag;

	[NonSerialized]
	public static bool change_bike = true;

	[NonSerialized]
	public static bool changeBike;

	[NonSerialized]
	public static bool changeBikeColor;

	/// <summary>
	/// Static fields keep their values across scene loads, so the flags are reset here when the
	/// object starts.
	/// </summary>
	public virtual void Start()
	{
		changeBike = false;
		change_bike = true;
		changeBikeColor = false;
	}

	public virtual IEnumerator OnMouseDown()
	{
		// A click only acts while change_bike is true and changeBikeColor is false.
		if (change_bike && !changeBikeColor)
		{
			change_bike = false;
			changeBikeColor = true;
			AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.CHANGEBIKE);
			yield return new WaitForSeconds(0.5f);
			characterRenderer1.material.mainTexture = CharacterColor[counter_of_PlayerTexture];
			characterRenderer2.material.mainTexture = CharacterColor[counter_of_PlayerTexture];
			PlayerBikeRenderer.material.mainTexture = PlayerCarColor_L[counter_of_PlayerTexture];
			PlayerBikeRenderer_tyre1.material.mainTexture = PlayerCarColor_L[counter_of_PlayerTexture];
			PlayerBikeRenderer_tyre2.material.mainTexture = PlayerCarColor_L[counter_of_PlayerTexture];
			counter_of_PlayerTexture++;
			AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.CHANGEBIKE);
			// For example, after index 4 is applied the counter becomes 5 and resets to 0, so the
			// next change uses the first textures.
			if (counter_of_PlayerTexture > 4)
			{
				counter_of_PlayerTexture = 0;
			}
			// change_bike stays false about 1.1 seconds in total, so clicks during the change are
			// ignored.
			yield return new WaitForSeconds(0.6f);
			change_bike = true;
		}
	}
}

/*
 * On/off toggle for music (button 1) or effects (button 2). It shows its state by swapping
 * imageComponent.texture with heldTexture, and it stores 1 for on and 2 for off in both
 * PlayerPrefs and Monitor.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonToggle : ButtonListener
{
	public int buttonNumber;

	public bool isOn = true;

	private Texture tempTexture;

	public override void OnStart()
	{
		// All state textures are nulled, so the look comes only from the two-texture swap.
		buttonEnter = null;
		buttonDown = null;
		buttonHold = null;
		buttonClicked = null;
		buttonUp = null;
		buttonExit = null;
		if (buttonNumber == 1)
		{
			// Only a stored 1 means on; a missing key reads 0, so the toggle starts off.
			isOn = PlayerPrefs.GetInt("music") == 1;
		}
		else if (buttonNumber == 2)
		{
			isOn = PlayerPrefs.GetInt("effects") == 1;
		}
		// Treats the texture set in the scene as the on image, so an off start swaps once.
		if (!isOn)
		{
			tempTexture = imageComponent.texture;
			imageComponent.texture = heldTexture;
			heldTexture = tempTexture;
		}
	}

	public override void OnButtonClicked()
	{
		respondToButtonClick();
	}

	public override void respondToButtonClick()
	{
		// The swap is its own inverse, so each click alternates the two images.
		tempTexture = imageComponent.texture;
		imageComponent.texture = heldTexture;
		heldTexture = tempTexture;
		isOn = !isOn;
		if (buttonNumber == 1)
		{
			if (isOn)
			{
				PlayerPrefs.SetInt("music", 1);
				Monitor.isMusicOn = 1;
			}
			else
			{
				PlayerPrefs.SetInt("music", 2);
				Monitor.isMusicOn = 2;
			}
		}
		if (buttonNumber == 2)
		{
			if (isOn)
			{
				PlayerPrefs.SetInt("effects", 1);
				Monitor.isEffectsOn = 1;
			}
			else
			{
				PlayerPrefs.SetInt("effects", 2);
				Monitor.isEffectsOn = 2;
			}
		}
	}

	public override void OnUpdate()
	{
		// Any nonzero alertStatus disables the toggle.
		if (Monitor.alertStatus != 0)
		{
			isEnabled = false;
		}
		else
		{
			isEnabled = true;
		}
	}
}

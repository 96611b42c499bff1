/*
 * Plus and minus buttons for the lap count: buttonNumber 1 adds one and -1 subtracts one from the
 * shared Monitor.lapCount, saves it under "lapCount" and refreshes the label. Each frame the minus
 * button disables at 1 and the plus button disables at totalLaps, which keeps the count between
 * them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ButtonResponderLaps : ButtonListener
{
	public int buttonNumber;

	public int totalLaps;

	public Text lapCountText;

	public override void OnStart()
	{
		lapCountText.text = ConstantStrings.LAP_COUNT + ": " + Monitor.lapCount;
	}

	public override void OnButtonClicked()
	{
		respondToButtonClick();
	}

	public override void respondToButtonClick()
	{
		if (buttonNumber == 1)
		{
			Monitor.lapCount++;
		}
		if (buttonNumber == -1)
		{
			Monitor.lapCount--;
		}
		PlayerPrefs.SetInt("lapCount", Monitor.lapCount);
		lapCountText.text = ConstantStrings.LAP_COUNT + ": " + Monitor.lapCount;
	}

	public override void OnUpdate()
	{
		if (buttonNumber == -1)
		{
			if (Monitor.lapCount == 1)
			{
				isEnabled = false;
				// Alpha 50/255 (about 0.2) dims the disabled button while keeping its colour.
				imageComponent.color = new Color(imageComponent.color.r, imageComponent.color.g, imageComponent.color.b, 50f / 255f);
			}
			else
			{
				isEnabled = true;
				imageComponent.color = new Color(imageComponent.color.r, imageComponent.color.g, imageComponent.color.b, 1f);
			}
		}
		// Only the plus button goes on to the upper-limit check.
		if (buttonNumber != 1)
		{
			return;
		}
		if (Monitor.lapCount == totalLaps)
		{
			isEnabled = false;
			imageComponent.color = new Color(imageComponent.color.r, imageComponent.color.g, imageComponent.color.b, 50f / 255f);
		}
		else
		{
			isEnabled = true;
			imageComponent.color = new Color(imageComponent.color.r, imageComponent.color.g, imageComponent.color.b, 1f);
		}
	}
}

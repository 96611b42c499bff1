/*
 * Turns on the timer text when the static timeEnable flag is raised, then clears the flag so it
 * acts once per raise.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TimeGUI : MonoBehaviour
{
	[NonSerialized]
	public static int timeGUIFlag = 1;

	[NonSerialized]
	public static bool timeEnable = true;

	private Text timeLabel;

	public virtual void Start()
	{
		timeLabel = (Text)GetComponent(typeof(Text));
	}

	public virtual void Update()
	{
		// Setting timeEnable true again re-enables the label on the next frame.
		if (timeEnable)
		{
			timeEnable = false;
			timeLabel.enabled = true;
		}
	}
}

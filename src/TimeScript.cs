/*
 * Runs a countdown and a played-time count. FixedUpdate ticks both while gameState is 0, and it
 * turns the static increaseTime request into five extra seconds. timeScore writes the countdown to
 * the Text and to Constant_Strings, and sets gameState to 2 when the time is used up. Update plays
 * a floating, fading time-bonus label whenever showAddedTime is raised, then lowers the flag when
 * the fade ends.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TimeScript : MonoBehaviour
{
	public bool level_wise_minute_Flag = true;

	public int reintiliazetheValueofSec;

	public int monosec;

	public int sec;

	public int min;

	public bool BlinkingFlag;

	public int addSeconds;

	private int addscoreIncrement = 1;

	public int timeLabelFalg;

	public int addedTime = 60;

	public int monosec1;

	public int sec1;

	public int min1;

	public AKLabel label11;

	public Transform timePopUpLabel;

	public float fontSize = 12f;

	[NonSerialized]
	public static bool showAddedTime;

	public int timeBonus;

	[NonSerialized]
	public static bool increaseTime;

	[NonSerialized]
	public static float _time;

	public bool timeOn = true;

	public bool showTimeUp;

	private Text textComponent;

	public virtual void Start()
	{
		TimeScript.showAddedTime = false;
		textComponent = (Text)transform.GetComponent(typeof(Text));
		Constant_Strings.MINS = min;
		Constant_Strings.SECS = sec;
		Constant_Strings.MONOSECS = monosec;
		// Integer arithmetic scales the font to the screen: height 1280 gives 52, height 1000
		// gives 40, since 26000 / 640 is truncated.
		fontSize = 26 * Screen.height / 640;
		// The label starts off-screen at (-500, -500) and is moved on-screen only while a bonus is
		// shown.
		label11 = new AKLabel(timePopUpLabel, new Vector2(-500f, -500f), "S+100", fontSize);
	}

	public virtual void FixedUpdate()
	{
		if (Constant_Init.gameState == 0)
		{
			timeScore();
			timePlayed();
			BlinkingFlag = false;
		}
		// The flag is cleared before use, so each request adds exactly 5 seconds; rollover past
		// addedTime is left to timeScore.
		if (TimeScript.increaseTime)
		{
			TimeScript.increaseTime = false;
			sec += 5;
		}
	}

	public virtual void Update()
	{
		if (TimeScript.showAddedTime)
		{
			// iTag acts as a state: 0 means ready to start at the screen's centre-ish point, and 1
			// means animating.
			if (label11.iTag == 0)
			{
				label11.iTag = 1;
				label11.setActive(true);
				label11.setString(ConstantStrings.TimeBonus);
				label11.setPosition(new Vector2(Screen.width / 2, Screen.height / 2.5f));
			}
			if (label11.iTag == 1)
			{
				label11.setPosition(Vector2.Lerp(label11.position, new Vector2(label11.position.x, label11.position.y + 40f), Time.deltaTime * 4f));
				// Truncating to int takes 250 to 247 on the first frame; at that rate the label
				// fades out in under 90 frames.
				label11.setOpacity((int)(label11.opacity - 2.5f));
				label11.setSize(label11.size + 0.8f * Screen.height / 640);
				if (label11.opacity <= 0)
				{
					// Reset to the off-screen, full-opacity, base-size state so the next bonus
					// starts fresh.
					label11.setPosition(new Vector2(-500f, -500f));
					label11.setOpacity(250);
					label11.iTag = 0;
					label11.setActive(false);
					label11.setSize(fontSize);
					TimeScript.showAddedTime = false;
				}
			}
		}
	}

	/// <summary>
	/// One tick per fixed step: monosec counts down from 100, and the text is written before the
	/// borrow, so it can show 0.
	/// </summary>
	public virtual void timeScore()
	{
		monosec--;
		textComponent.text = "Time : " + min + " : " + sec + " : " + monosec;
		Constant_Strings.MINS = min;
		Constant_Strings.SECS = sec;
		Constant_Strings.MONOSECS = monosec;
		if (monosec <= 0)
		{
			sec--;
			// Seconds past addedTime roll into a minute; sec 61 becomes min + 1, sec 1.
			if (sec >= addedTime)
			{
				min++;
				sec -= addedTime;
				level_wise_minute_Flag = true;
			}
			// An underflow borrows a minute and reloads reintiliazetheValueofSec while
			// level_wise_minute_Flag is set; the flag stays set while minutes remain. An underflow
			// with no minute to borrow ends the game with state 2.
			if (sec < 0)
			{
				if (level_wise_minute_Flag)
				{
					min--;
					if (min < 0)
					{
						sec = 0;
						monosec = 0;
						min = 0;
						level_wise_minute_Flag = false;
					}
					else
					{
						sec = reintiliazetheValueofSec;
						monosec = 100;
						level_wise_minute_Flag = min > 0;
					}
				}
				else
				{
					sec = 0;
					monosec = 0;
					if (Constant_Init.gameState == 0)
					{
						Constant_Init.gameState = 2;
					}
					print("TimeUp");
				}
			}
			else
			{
				// Reloads the sub-second counter after a normal one-second step.
				monosec = 100;
			}
		}
	}

	/// <summary>
	/// Counts up, rolling monosec1 at 99 into sec1 and sec1 past 59 into min1.
	/// </summary>
	public virtual void timePlayed()
	{
		monosec1++;
		if (monosec1 >= 99)
		{
			sec1++;
			if (sec1 > 59)
			{
				min1++;
				sec1 = 0;
				monosec1 = 0;
			}
			else
			{
				monosec1 = 0;
			}
		}
	}
}

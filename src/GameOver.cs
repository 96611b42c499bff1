using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

/// <summary>
/// Result panel: types the heading, blinks the description, pops in stars by finishing place and a
/// badge when the time equals the best.
/// </summary>
[Serializable]
public class GameOver : MonoBehaviour
{
	public Text headingLabel;

	public Text descriptionLabel;

	public Text timeTaken;

	public Text timeBest;

	public AudioClip tickSound;

	public AudioClip hitSound;

	public Transform star_1;

	public Transform star_2;

	public Transform star_3;

	public Transform bestTimeBadge;

	private string headingStr;

	private string descriptionStr;

	private bool notExecuted;

	private Vector3 actualScale;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		notExecuted = true;
		actualScale = base.transform.localScale;
	}

	public virtual void resetAll()
	{
		string empty = string.Empty;
		headingLabel.text = empty;
		string empty2 = string.Empty;
		descriptionLabel.text = empty2;
		string empty3 = string.Empty;
		headingStr = empty3;
		string empty4 = string.Empty;
		descriptionStr = empty4;
		descriptionLabel.active = false;
		if (star_1 != null)
		{
			Vector3 zero = Vector3.zero;
			star_1.localScale = zero;
			Vector3 zero2 = Vector3.zero;
			star_2.localScale = zero2;
			Vector3 zero3 = Vector3.zero;
			star_3.localScale = zero3;
			Vector3 zero4 = Vector3.zero;
			bestTimeBadge.localScale = zero4;
		}
		// Copies the status as it is before Update advances it (21 or 23).
		Constant_Init.gameState = Monitor.gameStatus;
	}

	public virtual void setLabelText()
	{
	}

	public virtual void Update()
	{
		// Status 21 (won) and 23 (lost) each run once; moving to 22 or 24 stops them repeating
		// every frame.
		if (Monitor.gameStatus == 21)
		{
			resetAll();
			bool display_Position = NewFeatures.delegateObj.display_Position;
			// Placing text is shown only in race levels that display positions; every other win
			// gets the plain heading.
			if (display_Position && (NewFeatures.delegateObj.selectLevelName == SelectLevelName.fivePlayerRace || NewFeatures.delegateObj.selectLevelName == SelectLevelName.ObstacleJumpRace || NewFeatures.delegateObj.selectLevelName == SelectLevelName.NitroBoost))
			{
				headingStr = Constant_Strings.WINNER;
				if (Constant_Init.playerPosition == 1)
				{
					descriptionStr = Constant_Strings.FIRST_PLACE;
				}
				else if (Constant_Init.playerPosition == 2)
				{
					descriptionStr = Constant_Strings.SECOND_PLACE;
				}
				else if (Constant_Init.playerPosition == 3)
				{
					descriptionStr = Constant_Strings.THIRD_PLACE;
				}
			}
			else
			{
				headingStr = Constant_Strings.YOUWON;
			}
			StartCoroutine_Auto(typeTheText());
			setTimes();
			Monitor.gameStatus = 22;
		}
		if (Monitor.gameStatus == 23)
		{
			resetAll();
			headingStr = Constant_Strings.LOOSER;
			descriptionStr = Constant_Strings.TRY_NEXT_TIME;
			// This fixed text replaces the localized string set on the line above.
			descriptionStr = "Try Again later \n  You can do it.";
			StartCoroutine_Auto(typeTheText());
			Monitor.gameStatus = 24;
		}
	}

	public virtual void setTimes()
	{
		// timeTaken is in hundredths of a second, shown as minutes:seconds:hundredths; 12345
		// becomes 02:03:45.
		int num = Monitor.timeTaken;
		int num2 = num / 100;
		string text = string.Empty + (num2 / 60);
		string text2 = string.Empty + (num2 % 60);
		string text3 = string.Empty + (num % 100);
		// Each part under 10 gets a leading zero to keep two digits; minutes of 100 or more show
		// as three.
		if (UnityBuiltins.parseInt(text) < 10)
		{
			text = RuntimeServices.op_Addition("0", text);
		}
		if (UnityBuiltins.parseInt(text2) < 10)
		{
			text2 = RuntimeServices.op_Addition("0", text2);
		}
		if (UnityBuiltins.parseInt(text3) < 10)
		{
			text3 = RuntimeServices.op_Addition("0", text3);
		}
		timeTaken.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, ConstantStrings.TIME_TAKEN), "\n"), text), ":"), text2), ":"), text3);
		// A level with no saved best reads 0 and shows 00:00:00.
		int num3 = PlayerPrefs.GetInt(RuntimeServices.op_Addition("bestTime_", Constant_Init.LevelSelection));
		num2 = num3 / 100;
		text = string.Empty + (num2 / 60);
		text2 = string.Empty + (num2 % 60);
		text3 = string.Empty + (num3 % 100);
		if (UnityBuiltins.parseInt(text) < 10)
		{
			text = RuntimeServices.op_Addition("0", text);
		}
		if (UnityBuiltins.parseInt(text2) < 10)
		{
			text2 = RuntimeServices.op_Addition("0", text2);
		}
		if (UnityBuiltins.parseInt(text3) < 10)
		{
			text3 = RuntimeServices.op_Addition("0", text3);
		}
		timeBest.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, ConstantStrings.BEST_TIME), "\n"), text), ":"), text2), ":"), text3);
		MonoBehaviour.print(RuntimeServices.op_Addition("prevTimeTaken: ", Monitor.prevTimeTaken));
	}

	public virtual IEnumerator typeTheText()
	{
		for (int i = 0; i < headingStr.Length; i++)
		{
			headingLabel.text = headingStr.Substring(0, i + 1);
			MusicPlayingScript.source.PlayOneShot(tickSound);
			yield return new WaitForSeconds(0.13f);
		}
		blinkDescriptionLabel();
		// Stars and badge appear only after a win; a loss stops once the description starts
		// blinking.
		if (Monitor.gameStatus != 22)
		{
			yield break;
		}
		// Place 1 gets three stars, 2 gets two, 3 gets one; other places get none.
		if (Constant_Init.playerPosition == 3)
		{
			popIn(star_1);
		}
		else if (Constant_Init.playerPosition == 2)
		{
			popIn(star_1);
			yield return new WaitForSeconds(0.25f);
			popIn(star_2);
		}
		else if (Constant_Init.playerPosition == 1)
		{
			popIn(star_1);
			yield return new WaitForSeconds(0.25f);
			popIn(star_2);
			yield return new WaitForSeconds(0.25f);
			popIn(star_3);
		}
		// Matching the saved best shows the badge, which assumes the best was already updated with
		// this run's time.
		if (Monitor.timeTaken == PlayerPrefs.GetInt(RuntimeServices.op_Addition("bestTime_", Constant_Init.LevelSelection)))
		{
			yield return new WaitForSeconds(0.7f);
			popIn(bestTimeBadge);
		}
	}

	private void popIn(Transform target)
	{
		// Starts at five times size and shrinks to 1.1 by 1, then the panel shakes with a hit
		// sound.
		target.localScale = new Vector3(5f, 5f, 5f);
		iTween.ScaleTo(target.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1f), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", base.gameObject));
	}

	public virtual void vibrateSelf()
	{
		MusicPlayingScript.source.PlayOneShot(hitSound);
		iTween.ShakePosition(base.transform.gameObject, iTween.Hash("x", 5, "y", -5, "time", 0.1f));
	}

	public virtual void blinkDescriptionLabel()
	{
		bool flag = true;
		string text = descriptionStr;
		descriptionLabel.text = text;
		if (descriptionLabel.active == flag)
		{
			descriptionLabel.active = false;
		}
		else if (!descriptionLabel.active)
		{
			descriptionLabel.active = true;
		}
		// The label toggles visible and hidden each time; scaling the panel to its own size only
		// serves as a 0.55-second timer that calls this again, so the blink never stops.
		Hashtable args = iTween.Hash("scale", actualScale, "time", 0.55f, "oncomplete", "blinkDescriptionLabel", "oncompletetarget", base.gameObject);
		iTween.ScaleTo(base.gameObject, args);
	}
}

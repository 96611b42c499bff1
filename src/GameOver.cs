/*
 * Runs the end-of-race panel by polling Monitor.gameStatus every frame. Status 21 (win) or 23
 * (loss) resets the panel, picks the heading and description, starts the typing coroutine, and
 * moves the status to 22 or 24 so the setup runs only once. A win also formats this run's time and
 * the level's stored best time. The coroutine types the heading, starts the endless description
 * blink and, for a win, pops in stars by finishing position plus a best-time badge. Each pop-in
 * ends by calling vibrateSelf.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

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

	/// <summary>
	/// Scale captured at Start; the blink tween targets it, so the tween only times the blink and
	/// leaves the size unchanged.
	/// </summary>
	private Vector3 actualScale;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		notExecuted = true;
		actualScale = transform.localScale;
	}

	public virtual void resetAll()
	{
		headingLabel.text = string.Empty;
		descriptionLabel.text = string.Empty;
		headingStr = string.Empty;
		descriptionStr = string.Empty;
		// The description stays hidden until the first blink call turns it on.
		descriptionLabel.active = false;
		// Zero scale hides the stars and badge until popIn grows them.
		if (star_1 != null)
		{
			star_1.localScale = Vector3.zero;
			star_2.localScale = Vector3.zero;
			star_3.localScale = Vector3.zero;
			bestTimeBadge.localScale = Vector3.zero;
		}
		Constant_Init.gameState = Monitor.gameStatus;
	}

	public virtual void setLabelText()
	{
	}

	public virtual void Update()
	{
		if (Monitor.gameStatus == 21)
		{
			resetAll();
			// Placing text is used only when display_Position is set on one of the three race
			// levels. A position above 3 leaves the description empty.
			if (NewFeatures.delegateObj.display_Position && (NewFeatures.delegateObj.selectLevelName == SelectLevelName.fivePlayerRace || NewFeatures.delegateObj.selectLevelName == SelectLevelName.ObstacleJumpRace || NewFeatures.delegateObj.selectLevelName == SelectLevelName.NitroBoost))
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
			StartCoroutine(typeTheText());
			setTimes();
			// Moving on to 22 stops this block from running again next frame.
			Monitor.gameStatus = 22;
		}
		if (Monitor.gameStatus == 23)
		{
			resetAll();
			headingStr = Constant_Strings.LOOSER;
			descriptionStr = Constant_Strings.TRY_NEXT_TIME;
			descriptionStr = "Try Again later \n  You can do it.";
			StartCoroutine(typeTheText());
			Monitor.gameStatus = 24;
		}
	}

	public virtual void setTimes()
	{
		// timeTaken is in hundredths of a second: 12345 gives 123 s, so "02:03:45".
		int timeTakenInt = Monitor.timeTaken;
		int totalSecs = timeTakenInt / 100;
		string mins = string.Empty + (totalSecs / 60);
		string secs = string.Empty + (totalSecs % 60);
		string monoSecs = string.Empty + (timeTakenInt % 100);
		if (int.Parse(mins) < 10)
		{
			mins = "0" + mins;
		}
		if (int.Parse(secs) < 10)
		{
			secs = "0" + secs;
		}
		if (int.Parse(monoSecs) < 10)
		{
			monoSecs = "0" + monoSecs;
		}
		timeTaken.text = string.Empty + ConstantStrings.TIME_TAKEN + "\n" + mins + ":" + secs + ":" + monoSecs;
		// The best time is stored per level; a missing key gives 0 and shows "00:00:00".
		int timeTakenBest = PlayerPrefs.GetInt("bestTime_" + Constant_Init.LevelSelection);
		totalSecs = timeTakenBest / 100;
		mins = string.Empty + (totalSecs / 60);
		secs = string.Empty + (totalSecs % 60);
		monoSecs = string.Empty + (timeTakenBest % 100);
		if (int.Parse(mins) < 10)
		{
			mins = "0" + mins;
		}
		if (int.Parse(secs) < 10)
		{
			secs = "0" + secs;
		}
		if (int.Parse(monoSecs) < 10)
		{
			monoSecs = "0" + monoSecs;
		}
		timeBest.text = string.Empty + ConstantStrings.BEST_TIME + "\n" + mins + ":" + secs + ":" + monoSecs;
		print("prevTimeTaken: " + Monitor.prevTimeTaken);
	}

	public virtual IEnumerator typeTheText()
	{
		// Each character is revealed 0.13 s apart with a tick, so a 7-letter heading takes about
		// 0.9 s.
		for (int i = 0; i < headingStr.Length; i++)
		{
			headingLabel.text = headingStr.Substring(0, i + 1);
			MusicPlayingScript.source.PlayOneShot(tickSound);
			yield return new WaitForSeconds(0.13f);
		}
		blinkDescriptionLabel();
		// A loss ends here with only the blink running; stars and the badge are for status 22.
		if (Monitor.gameStatus != 22)
		{
			yield break;
		}
		// Position 1 earns three stars, 2 earns two and 3 earns one, 0.25 s apart; any other
		// position gets none.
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
		// The badge appears only when this run's time equals the stored best for the level.
		if (Monitor.timeTaken == PlayerPrefs.GetInt("bestTime_" + Constant_Init.LevelSelection))
		{
			yield return new WaitForSeconds(0.7f);
			popIn(bestTimeBadge);
		}
	}

	private void popIn(Transform target)
	{
		// Starts at 5x size and shrinks to (1.1, 1, 0) over 0.25 s, then calls vibrateSelf on this
		// panel.
		target.localScale = new Vector3(5f, 5f, 5f);
		iTween.ScaleTo(target.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1f), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", gameObject));
	}

	public virtual void vibrateSelf()
	{
		MusicPlayingScript.source.PlayOneShot(hitSound);
		// Shakes the panel by up to 5 units on x and -5 on y for 0.1 s, after the hit sound.
		iTween.ShakePosition(transform.gameObject, iTween.Hash("x", 5, "y", -5, "time", 0.1f));
	}

	/// <summary>
	/// Toggles the label each call. The 0.55 s tween calls this method again when it ends, so the
	/// label blinks on and off for as long as the panel exists.
	/// </summary>
	public virtual void blinkDescriptionLabel()
	{
		descriptionLabel.text = descriptionStr;
		if (descriptionLabel.active)
		{
			descriptionLabel.active = false;
		}
		else if (!descriptionLabel.active)
		{
			descriptionLabel.active = true;
		}
		iTween.ScaleTo(gameObject, iTween.Hash("scale", actualScale, "time", 0.55f, "oncomplete", "blinkDescriptionLabel", "oncompletetarget", gameObject));
	}
}

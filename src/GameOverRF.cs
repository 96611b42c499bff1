/*
 * Drives the level-complete panel. ShowLevelCompletedStats clears the panel and fills the time
 * labels. It then starts a coroutine that types the heading letter by letter, starts a
 * self-repeating blink of the description label, and pops in the earned stars and, on a best time,
 * the badge. Each pop ends in vibrateSelf, which plays the hit sound and shakes the panel. Times
 * are integer hundredths of a second, shown as mm:ss:hh. Time.timeScale is forced to 1 every frame
 * so the WaitForSeconds delays and the tweens keep running.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameOverRF : MonoBehaviour
{
	public UnityEngine.UI.Text headingLabel;
	public UnityEngine.UI.Text descriptionLabel;
	public UnityEngine.UI.Text timeTaken;
	public UnityEngine.UI.Text timeBest;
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
	/// Scale captured by resetAll; the blink loop tweens the panel back to it, so each blink cycle
	/// leaves the panel size unchanged.
	/// </summary>
	private Vector3 actualScale;
	
	public virtual void Awake()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void resetAll()
	{
		// Must run before blinkDescriptionLabel, which reads actualScale; ShowLevelCompletedStats
		// calls this first.
		actualScale = transform.localScale;
		headingLabel.text = string.Empty;
		descriptionLabel.text = string.Empty;
		headingStr = string.Empty;
		descriptionStr = string.Empty;
		descriptionLabel.active = false;
		// Zero scale hides the stars and badge until typeTheText pops them in; the block is
		// skipped when star_1 is unassigned.
		if (star_1 != null)
		{
			star_1.localScale = Vector3.zero;
			star_2.localScale = Vector3.zero;
			star_3.localScale = Vector3.zero;
			bestTimeBadge.localScale = Vector3.zero;
		}
	}
	
	public virtual void setLabelText()
	{
	}
	
	public virtual void ShowLevelCompletedStats(int stars)
	{
		resetAll();
		// Set before the coroutine starts because typeTheText reads its length on its first step.
		headingStr = "Level Completed.";
		StartCoroutine(typeTheText(stars));
		setTimes();
		JCBridge.EnableMusic(false);
	}
	
	public virtual void Update()
	{
		// Keeps scaled time running while the panel is up; with a time scale of 0, WaitForSeconds
		// and the tweens would never finish.
		Time.timeScale = 1f;
	}
	
	public virtual void setTimes()
	{
		Time.timeScale = 1f;
		int timeTakenInt = Monitor.timeTaken;
		// Example: 12345 hundredths gives 123 seconds, so 2 minutes, 3 seconds and 45 hundredths,
		// shown as 02:03:45 after zero padding.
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
		timeTaken.text = string.Empty + ConstantStrings.TIME_TAKEN + ": " + mins + ":" + secs + ":" + monoSecs;
		// The best time is read from the RFbestTime_ key for the selected level; an unset key
		// reads as 0 and shows 00:00:00.
		int timeTakenBest = PlayerPrefs.GetInt("RFbestTime_" + Constant_Init.LevelSelection);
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
		timeBest.text = string.Empty + ConstantStrings.BEST_TIME + ": " + mins + ":" + secs + ":" + monoSecs;
		print("prevTimeTaken: " + Monitor.prevTimeTaken);
		// A non-zero previous best, stored when a new best was saved, adds a second line under the
		// best time.
		if (Monitor.prevTimeTaken != 0)
		{
			timeTakenInt = Monitor.prevTimeTaken;
			totalSecs = timeTakenInt / 100;
			mins = string.Empty + (totalSecs / 60);
			secs = string.Empty + (totalSecs % 60);
			monoSecs = string.Empty + (timeTakenInt % 100);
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
			timeBest.text = timeBest.text + "\n" + ConstantStrings.PREVIOUS_BEST_TIME + ": " + mins + ":" + secs + ":" + monoSecs;
		}
	}
	
	public virtual IEnumerator typeTheText(int stars)
	{
		int j = 0;
		while (j < headingStr.Length)
		{
			headingLabel.text = headingStr.Substring(0, j + 1);
			if (MusicPlayingScript.source != null)
			{
				MusicPlayingScript.source.PlayOneShot(tickSound);
			}
			// About 13 ms per character; a tick plays per character only once the shared effect
			// source exists.
			yield return new WaitForSeconds(0.013f);
			j++;
		}
		// Starts the blink loop, which then keeps running on its own tween callbacks, apart from
		// this coroutine.
		blinkDescriptionLabel();
		if (stars == 1)
		{
			// Each star starts at scale 5 and shrinks over 0.25 seconds, with 0.25-second gaps so
			// the stars land one after another; a stars value other than 1, 2 or 3 shows none.
			star_1.localScale = new Vector3(5, 5, 5);
			iTween.ScaleTo(star_1.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", gameObject));
		}
		else if (stars == 2)
		{
			star_1.localScale = new Vector3(5, 5, 5);
			iTween.ScaleTo(star_1.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", gameObject));
			yield return new WaitForSeconds(0.25f);
			star_2.localScale = new Vector3(5, 5, 5);
			iTween.ScaleTo(star_2.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", gameObject));
		}
		else if (stars == 3)
		{
			star_1.localScale = new Vector3(5, 5, 5);
			iTween.ScaleTo(star_1.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", gameObject));
			yield return new WaitForSeconds(0.25f);
			star_2.localScale = new Vector3(5, 5, 5);
			iTween.ScaleTo(star_2.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", gameObject));
			yield return new WaitForSeconds(0.25f);
			star_3.localScale = new Vector3(5, 5, 5);
			iTween.ScaleTo(star_3.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", gameObject));
		}
		// The badge appears 0.7 seconds after the stars, and only when this run's time equals the
		// stored best for the level.
		if (Monitor.timeTaken == PlayerPrefs.GetInt("RFbestTime_" + Constant_Init.LevelSelection))
		{
			yield return new WaitForSeconds(0.7f);
			bestTimeBadge.localScale = new Vector3(5, 5, 5);
			iTween.ScaleTo(bestTimeBadge.gameObject, iTween.Hash("scale", new Vector3(1.1f, 1), "time", 0.25f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "vibrateSelf", "oncompletetarget", gameObject));
		}
	}
	
	/// <summary>
	/// Called by iTween as the oncomplete target of every star and badge pop.
	/// </summary>
	public virtual void vibrateSelf()
	{
		if (MusicPlayingScript.source != null)
		{
			MusicPlayingScript.source.PlayOneShot(hitSound);
		}
		iTween.ShakePosition(transform.gameObject, iTween.Hash("x", 5, "y", -5, "time", 0.1f));
	}
	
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
		// A tween to the panel's own resting scale serves as a 0.55-second timer; its oncomplete
		// calls this method again, so the label toggles on and off without end.
		iTween.ScaleTo(gameObject, iTween.Hash("scale", actualScale, "time", 0.55f, "oncomplete", "blinkDescriptionLabel", "oncompletetarget", gameObject));
	}
}

/*
 * Runs the race HUD and race flow. LateUpdate starts the countdown when the game enters the
 * countdown state, then updates the position and time labels and counts overtakes and time spent
 * in first place. When the race ends it calls writeStats once and starts either wait, which saves
 * stars, best time and the next unlocked mission, or wait1. countDown stores the start time that
 * wait later turns into the elapsed time, so the two must run in that order.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;

[Serializable]
public class buttoninput1 : MonoBehaviour
{
	public UnityEngine.UI.Text laplabel;
	public UnityEngine.UI.Text timelabel;
	public UnityEngine.UI.Text positionLabel;
	public UnityEngine.GUIText Wrongway;
	public UnityEngine.UI.RawImage OneTwoThreeGo;
	public Texture2D oneNumber;
	public Texture2D twoNumber;
	public Texture2D threeNumber;
	public Texture2D go;
	public AudioClip ting;
	public AudioClip tong;
	private bool notExecuted;
	private int prevPlayerPosition;
	private int incrementOvertakeFlag;
	public bool flag = true;
	
	public virtual void Awake()
	{
	}
	
	public virtual void Start()
	{
		notExecuted = true;
		Monitor.numberOneTime = 0;
		Monitor.overtakeCount = 0;
		incrementOvertakeFlag = 0;
	}
	
	public virtual void setLabelText()
	{
		positionLabel.text = Constant_Strings.POSITION;
		timelabel.text = "Time : " + Constant_Strings.MINS + " : " + Constant_Strings.SECS + " : " + Constant_Strings.MONOSECS;
	}
	
	public virtual void LateUpdate()
	{
		if (Monitor.gameStatus == GameStatus.CountDown)
		{
			notExecuted = true;
			Monitor.currentOvertakesCount = 0;
			Monitor.currentEnemiesCrashCount = 0;
			Monitor.currentNumberOneSecondsCount = 0;
			Monitor.currentSkidSecondsCount = 0;
			Monitor.currentCrashCount = 0;
			// 100 is a sentinel that turns off overtake and first-place tracking until countDown
			// stores the real starting position.
			prevPlayerPosition = 100;
			StartCoroutine(countDown());
			Monitor.gameStatus = 2;
		}
		if (Constant_Init.playerPosition <= Constant_Init.noOfCars)
		{
			laplabel.text = Constant_Strings.POSITION + " : " + Constant_Init.playerPosition + " / " + Constant_Init.noOfCars;
		}
		timelabel.text = "Time : " + Constant_Strings.MINS + " : " + Constant_Strings.SECS + " : " + Constant_Strings.MONOSECS;
		if (prevPlayerPosition != 100)
		{
			// A lower position number is better, so a drop counts as an overtake; a rise only
			// updates the stored position.
			if (Constant_Init.playerPosition < prevPlayerPosition)
			{
				StartCoroutine(incrementOvertake());
				prevPlayerPosition = Constant_Init.playerPosition;
			}
			if (Constant_Init.playerPosition > prevPlayerPosition)
			{
				prevPlayerPosition = Constant_Init.playerPosition;
			}
			if (Constant_Init.playerPosition == 1)
			{
				Monitor.numberOneTime += Time.deltaTime;
				// Seconds in first place, stored as milliseconds: 2.5 seconds gives 2500.
				Monitor.currentNumberOneSecondsCount = (int)(Monitor.numberOneTime * 1000);
			}
		}
		// notExecuted makes the finish handling run once per race; it is set back to true when the
		// next countdown starts.
		if (Constant_Init.gameState == 1 && notExecuted)
		{
			notExecuted = false;
			writeStats();
			StartCoroutine(wait());
		}
		else if (Constant_Init.gameState == 2 && notExecuted)
		{
			notExecuted = false;
			writeStats();
			StartCoroutine(wait1());
		}
	}
	
	public virtual IEnumerator incrementOvertake()
	{
		// The flag limits counting to one overtake per 3 seconds, so cars swapping places back and
		// forth are not each counted.
		if (incrementOvertakeFlag == 0)
		{
			Monitor.overtakeCount++;
			incrementOvertakeFlag = 1;
			Monitor.currentOvertakesCount = Monitor.overtakeCount;
			yield return new WaitForSeconds(3f);
			incrementOvertakeFlag = 0;
		}
	}
	
	public virtual void writeStats()
	{
	}
	
	public virtual IEnumerator wait()
	{
		// The level number comes from the digits in the scene name; a name with no digits makes
		// int.Parse throw.
		string number = Regex.Replace(Application.loadedLevelName, "[^0-9]", string.Empty);
		int levelNumber = int.Parse(number);
		// First, second and third place earn 3, 2 and 1 stars; the stored count is only ever
		// raised.
		if (Constant_Init.playerPosition == 1)
		{
			if (PlayerPrefs.GetInt("stars_" + levelNumber) < 3)
			{
				PlayerPrefs.SetInt("stars_" + levelNumber, 3);
			}
		}
		else if (Constant_Init.playerPosition == 2)
		{
			if (PlayerPrefs.GetInt("stars_" + levelNumber) < 2)
			{
				PlayerPrefs.SetInt("stars_" + levelNumber, 2);
			}
		}
		else if (Constant_Init.playerPosition == 3)
		{
			if (PlayerPrefs.GetInt("stars_" + levelNumber) < 1)
			{
				PlayerPrefs.SetInt("stars_" + levelNumber, 1);
			}
		}
		// timeTaken held the start time in hundredths; a finish at 75.30 s after a start value of
		// 5000 gives 2530, or 25.30 seconds.
		Monitor.timeTaken = (int)(Time.time * 100) - Monitor.timeTaken;
		// A stored 0 means no best yet, so the first finish always saves; the old best goes to
		// prevTimeTaken for the results panel.
		if (PlayerPrefs.GetInt("bestTime_" + levelNumber) > Monitor.timeTaken || PlayerPrefs.GetInt("bestTime_" + levelNumber) == 0)
		{
			Monitor.prevTimeTaken = PlayerPrefs.GetInt("bestTime_" + levelNumber);
			PlayerPrefs.SetInt("bestTime_" + levelNumber, Monitor.timeTaken);
		}
		// The pre-increment unlocks the next level's mission key, so the print below shows the
		// next level number.
		PlayerPrefs.SetInt("Mission-" + (++levelNumber), 1);
		print("Level: " + levelNumber);
		print("TimeTaken: " + Monitor.timeTaken);
		notExecuted = false;
		Monitor.delegateObject.playParticleEffect(false);
		yield return new WaitForSeconds(3f);
		JCBridge.LaunchAdInterstitial();
		Monitor.gameStatus = 21;
	}
	
	public virtual IEnumerator wait1()
	{
		yield return new WaitForSeconds(2f);
		JCBridge.LaunchAdInterstitial();
		Monitor.gameStatus = 23;
	}
	
	public virtual IEnumerator countDown()
	{
		OneTwoThreeGo.enabled = true;
		// The images change after 2, 2 and 1 seconds, and the go image is hidden one second after
		// it appears.
		OneTwoThreeGo.texture = oneNumber;
		yield return new WaitForSeconds(2f);
		OneTwoThreeGo.texture = twoNumber;
		MusicPlayingScript.source.PlayOneShot(ting);
		yield return new WaitForSeconds(2f);
		OneTwoThreeGo.texture = threeNumber;
		MusicPlayingScript.source.PlayOneShot(ting);
		yield return new WaitForSeconds(1f);
		// gameState 0 marks the race as running; positiontracker1 recomputes the player's position
		// only in this state.
		Constant_Init.gameState = 0;
		OneTwoThreeGo.texture = go;
		// Start time in hundredths of a second, later subtracted in wait.
		Monitor.timeTaken = (int)(Time.time * 100);
		Monitor.prevTimeTaken = 0;
		MusicPlayingScript.source.PlayOneShot(tong);
		yield return new WaitForSeconds(1f);
		OneTwoThreeGo.enabled = false;
		Monitor.delegateObject.playParticleEffect(true);
		// Replacing the sentinel with the real position turns on overtake counting.
		prevPlayerPosition = Constant_Init.playerPosition;
		Monitor.gameStatus = 3;
	}
	
	public virtual void FixedUpdate()
	{
		// Follows the device between the two landscape orientations.
		if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft && Screen.orientation != ScreenOrientation.LandscapeLeft)
		{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
		if (Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != ScreenOrientation.LandscapeRight)
		{
			Screen.orientation = ScreenOrientation.LandscapeRight;
		}
	}
}

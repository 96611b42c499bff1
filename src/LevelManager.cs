/*
 * Runs one numbered road-fight level. Awake reads the level number from the scene name and writes
 * that level's challenge text. Start slides the text in as a notification, flashes the help text
 * and polls the kill count. Win scores stars from elapsed time, saves stars, best time and the
 * next level's unlock, and shows the completed panel. Update hides the level name and help text
 * during pause or game over.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ChallengeData
{
	public string name = "Challenge_1";
	public int targetEnemyKill;
	[HideInInspector] public string challengeDis;
	public bool killOnlyColorOpponent;
}

[Serializable]
public class LevelManager : MonoBehaviour
{

	[NonSerialized] public static int countDeadEnemy;

	public Transform levelCompleted;
	private string levelName;
	[HideInInspector] public int levelNumber;
	public RectTransform notificationAlert;
	private float outOfScreenPos;
	private float actualAlertPos;

	public Text discription_Text;
	public Text levelName_text;
	[NonSerialized] public static Text levelNameTextRef;

	public ChallengeData[] challengesData;

	[NonSerialized] public static LevelManager instance;

	private string[] colorName = new string[] { "Red", "Green", "Yellow", "Orange" };

	[NonSerialized] public static int targetColorOpponent;

	public Text[] helpText;

	[NonSerialized] public static int targetEnemyKill = 1;

	public virtual void Awake()
	{
		instance = this;

		for (int i = 0; i < helpText.Length; i++)
			helpText[i].gameObject.SetActive(false);

		levelNameTextRef = levelName_text;
		levelName = Application.loadedLevelName;

		AnimationPlayingRF.countDeadEnemy=0;

		// Keeps only the digits of the scene name, so RoadFight_12 gives 12; a name with no digits
		// makes int.Parse throw.
		string levelNo = Regex.Replace(levelName, "[^0-9]", string.Empty);
		levelNumber = int.Parse(levelNo);

		PlayerPrefs.SetInt(JCBridge.strLastLevelPlayedRoadFight, levelNumber);


		targetEnemyKill = challengesData[levelNumber - 1].targetEnemyKill;

		AnimationPlayingRF.killOnlyColorOpponent = challengesData[levelNumber - 1].killOnlyColorOpponent;

		print("kill " + AnimationPlayingRF.killOnlyColorOpponent);

		if (challengesData[levelNumber - 1].killOnlyColorOpponent)
		{
			// Integer Range excludes the upper bound, giving 1 to 4, which maps onto the four
			// colorName entries after subtracting one; for example, 2 gives Green.
			targetColorOpponent = UnityEngine.Random.Range(1, 5);
			AnimationPlayingRF.targetColorOpponent = targetColorOpponent;
			challengesData[levelNumber - 1].challengeDis = "Kill " + targetEnemyKill + " " + colorName[targetColorOpponent - 1] + " Color Opponent";
		}
		else
		{
			// For example, a target of 1 gives "Kill any 1 Opponent" and a target of 3 gives "Kill
			// any 3 Opponents".
			string opponent = targetEnemyKill <= 1 ? "Opponent" : "Opponents";
			challengesData[levelNumber - 1].challengeDis = "Kill any " + targetEnemyKill + " " + opponent;
		}

		levelName_text.text = "Level " + levelNumber;

		HitWallsRF.isAlertActived=false;
	}
	public virtual void GameOVerEnd()
	{

	}

	public virtual void OnGamePausedd()
	{
		for (int i = 0; i < helpText.Length; i++)
			helpText[i].gameObject.SetActive(false);
	}

	public virtual IEnumerator Start()
	{
		// WaitForSeconds runs on scaled time, so a timeScale left at zero would stall the delays
		// below.
		Time.timeScale = 1;

		levelCompleted.gameObject.SetActive(false);

		countDeadEnemy = 0;
		// The first kill-count check runs after one second, then every 0.25 seconds.
		InvokeRepeating("CheckLevelStats", 1, 0.25f);

		// Parks the alert one and a half screen widths to the left and remembers its layout x as
		// the slide-in target.
		outOfScreenPos = -Screen.width * 1.5f;
		actualAlertPos = notificationAlert.localPosition.x;
		Vector3 alertPos = notificationAlert.localPosition;
		alertPos.x = outOfScreenPos;
		notificationAlert.localPosition = alertPos;


		yield return new WaitForSeconds(levelNumber > 2 ? 0.2f : 4);

		LaunchNotification();

		yield return new WaitForSeconds(1f);

		for (int i = 0; i < helpText.Length; i++)
			helpText[i].gameObject.SetActive(true);

		yield return new WaitForSeconds(3);

		for (int i = 0; i < helpText.Length; i++)
			helpText[i].gameObject.SetActive(false);
		print(levelNumber);

	}
	public virtual void LaunchNotification()
	{
		notificationAlert.gameObject.SetActive(true);

		// Slides the alert to its layout x over one second in local space; when it finishes,
		// iTween calls MoveBackNotification on this object.
		iTween.MoveTo(notificationAlert.gameObject, iTween.Hash("position", new Vector3(actualAlertPos, notificationAlert.localPosition.y, notificationAlert.localPosition.z), "time", 1, "easeType", iTween.EaseType.linear, "islocal", true, "oncomplete", "MoveBackNotification", "oncompleteTarget", gameObject));

		discription_Text.text = challengesData[levelNumber - 1].challengeDis;
	}

	public virtual IEnumerator MoveBackNotification()
	{
		yield return new WaitForSeconds(4);

		iTween.MoveTo(notificationAlert.gameObject, iTween.Hash("position", new Vector3(outOfScreenPos, notificationAlert.localPosition.y, notificationAlert.localPosition.z), "time", 1, "easeType", iTween.EaseType.linear, "islocal", true));
	}
	public virtual void Update()
	{
		if (AnimationPlayingRF.gameOver || AnimationPlayingRF.pause)
		{
			// The non-empty check makes this run once per pause or game over instead of every
			// frame.
			if (levelName_text.text != string.Empty)
			{
				levelName_text.text = string.Empty;
				OnGamePausedd();
			}
		}
		if (!AnimationPlayingRF.gameOver && !AnimationPlayingRF.pause && levelName_text.text != "Level " + levelNumber)
		{
			levelName_text.text = "Level " + levelNumber;
		}
	}
	public virtual void CheckLevelStats()
	{
		// Setting the alert flag at the start of Win keeps later polls from starting Win again
		// during its one-second delay.
		if (!HitWallsRF.isAlertActived && AnimationPlayingRF.countDeadEnemy >= challengesData[levelNumber - 1].targetEnemyKill)
		{
			StartCoroutine(Win());
		}
	}

	public virtual IEnumerator Win()
	{
		HitWallsRF.isAlertActived=true;
		// Time.time in hundredths of a second minus AnimationPlayingRF.timeTaken; sec below
		// divides this by 100.
		Monitor.timeTaken=(int)((int)(Time.time*100)-AnimationPlayingRF.timeTaken);

		int currStars = PlayerPrefs.GetInt("RFstars_" + levelNumber);

		int sec = Monitor.timeTaken / 100;
		float targerEachEnmKilledTime = 8;
		int gotStars = 0;

		// Allows 8 seconds per required kill for three stars, 13 for two and 18 for one. For
		// example, a target of 2 earns 3 stars up to 16 s, 2 up to 26 s, 1 up to 36 s, and 0 after
		// that.
		if (!(sec > LevelManager.targetEnemyKill * targerEachEnmKilledTime))
			gotStars = 3;
		else if (!(sec > LevelManager.targetEnemyKill * (targerEachEnmKilledTime + 5)))
			gotStars = 2;
		else if (!(sec > LevelManager.targetEnemyKill * (targerEachEnmKilledTime + 10)))
			gotStars = 1;

		// Only a better count is saved; otherwise, including zero stars, the stored count is
		// shown.
		if(gotStars>0 && gotStars <= 3)
		{	
			if(gotStars>currStars)
			{
				PlayerPrefs.SetInt("RFstars_" + levelNumber,gotStars);
			}
			else
			{
				gotStars =currStars;
			}
		}
		else
		{
			gotStars=currStars;
		}
				
		PlayerPrefs.SetInt("RFMission-" + (levelNumber + 1), 1);

		// GetInt returns 0 when no best time exists, so the first win always records one; the old
		// best goes to Monitor.prevTimeTaken.
		if(PlayerPrefs.GetInt("RFbestTime_"+levelNumber)>Monitor.timeTaken || PlayerPrefs.GetInt("RFbestTime_"+levelNumber)==0)
		{
			Monitor.prevTimeTaken = PlayerPrefs.GetInt("RFbestTime_" + levelNumber);
			PlayerPrefs.SetInt("RFbestTime_"+levelNumber,Monitor.timeTaken);
		}
		yield return new WaitForSeconds(1);
		levelCompleted.gameObject.SetActive(true);
		Constant_Init.LevelSelection = levelNumber;

		levelCompleted.GetComponent<GameOverRF>().ShowLevelCompletedStats(gotStars);

		HitWallsRF.isAlertActived = true;
		JCBridge.EndGame();

		Monitor.gameStatus = 1000;
	}


	public virtual void Restart()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	public virtual void MainMenu()
	{
		Application.LoadLevel("FirstScene");
	}
	public virtual void NextLevel()
	{
		// Level 20 is the last level; finishing it returns to FirstScene.
		if ((levelNumber + 1) <= 20)
			Application.LoadLevel("RoadFight_" + (levelNumber + 1));
		else
			Application.LoadLevel("FirstScene");
	}
}

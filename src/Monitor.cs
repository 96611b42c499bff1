using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Racing hub of the GameEssential scene (delegateObject is the live instance): shared race and menu
/// state, the loading screen, the alert, the HUD texts and the respawn after a crash.
/// </summary>
public class Monitor : MonoBehaviour
{
	public enum GameType { racing, classic = racing, RoadFight, DeadSerious }

	public static Monitor delegateObject;
	/// <summary>
	/// See GameStatus.
	/// </summary>
	public static int gameStatus;
	public static GameType gameType;
	/// <summary>
	/// 0 none, 1 loading, 4 alert (responseHeading, responseDescription) shown until a tap.
	/// </summary>
	public static int alertStatus;
	public static string responseHeading, responseDescription;
	/// <summary>
	/// 1 on, 2 off.
	/// </summary>
	public static int isMusicOn = 1, isEffectsOn = 1;
	public static int lapCount = 1;
	public static int timeTaken, prevTimeTaken;
	public static float numberOneTime;
	public static int overtakeCount, currentOvertakesCount, currentEnemiesCrashCount, currentNumberOneSecondsCount, currentSkidSecondsCount, currentCrashCount;
	public static bool plrReached, isKnockOut, isOneOnOneRace;
	public static int noOfOppReached, totalOpponent, knouckOutOpponent, oneOnOn_Flag, levelFinishedPointNum, playEffect;
	public static Vector3 particlePosition, particlePosition_l, particlePosition_r;
	public static Quaternion particleRotation, particleRotation_l, particleRotation_r;
	/// <summary>
	/// HUD slot heights 1 to 3, from the knock-out, time and position texts; 0 until a Monitor wakes.
	/// </summary>
	public static float[] arrangedPos = new float[4];

	public Text textDisKnockOut, textDisTime, textDisPosition, textLevelName, textLevelNum, tipText;
	public Text[] fadeOutText;
	public RawImage[] fadeOutImages;
	public Transform jumpButton;
	public GameObject loadingScreen;
	public GameObject alertBox;
	public Text alertHeading, alertDescription;
	public GameObject door;
	public Transform particleEffect;

	private bool alertShown, alertTapped, doorClosed;

	void Awake ()
	{
		delegateObject = this;
		alertStatus = 0;
		isEffectsOn = PlayerPrefs.GetInt("effects", 1);
		lapCount = PlayerPrefs.GetInt("lapCount", 1);
		arrangedPos = new float[] { 0, textDisKnockOut.rectTransform.position.y, textDisTime.rectTransform.position.y, textDisPosition.rectTransform.position.y };
	}

	void OnDestroy ()
	{
		if (delegateObject == this) {
			delegateObject = null;
			arrangedPos = new float[4];
		}
	}

	void Update ()
	{
		// A knocked-out player loses the race; a finished race reports Finish or GameOver once.
		if (gameStatus == GameStatus.KnockedOut && Constant_Init.gameState == 0)
			Constant_Init.gameState = 2;
		if (gameStatus == 3 && (Constant_Init.gameState == 1 || Constant_Init.gameState == 2))
			gameStatus = Constant_Init.gameState == 1 ? GameStatus.Finish : GameStatus.GameOver;
		// Both crash kinds end in state -100; only a wall hit calls closeDoor itself.
		if (Constant_Init.gameState == -100 && gameStatus >= 1 && gameStatus <= 3)
			closeDoor();
	}

	/// <summary>
	/// Runs after every Update, so the tap that raised the alert or dismisses it is not seen by the
	/// scripts that wait for alertStatus 0.
	/// </summary>
	void LateUpdate ()
	{
		if (alertStatus == 4 && !alertShown) {
			alertHeading.text = responseHeading;
			alertDescription.text = responseDescription;
			alertBox.SetActive(true);
			alertShown = true;
			alertTapped = false;
		} else if (alertShown) {
			bool touched = Input.touchCount > 0;
			if (Input.GetMouseButtonDown(0) || (touched && Input.GetTouch(0).phase == TouchPhase.Began)) {
				alertTapped = true;
			} else if (alertTapped && (Input.GetMouseButtonUp(0) || (touched && Input.GetTouch(0).phase == TouchPhase.Ended))) {
				alertStatus = 0;
				alertBox.SetActive(false);
				alertShown = false;
			}
		}
	}

	public void activateLoading ()
	{
		loadingScreen.SetActive(true);
	}

	/// <summary>
	/// Effects at the particle spawn points, with the blast sound (MusicPlayingScript plays playEffect).
	/// </summary>
	public void playParticleEffect (bool raceStart)
	{
		playEffect = raceStart ? 1 : 2;
		Instantiate(particleEffect, particlePosition, particleRotation);
		Instantiate(particleEffect, particlePosition_l, particleRotation_l);
		Instantiate(particleEffect, particlePosition_r, particleRotation_r);
	}

	/// <summary>
	/// After a crash the door closes, the rider is put back on the route and the race goes on.
	/// </summary>
	public void closeDoor ()
	{
		if (!doorClosed)
			StartCoroutine(openDoor());
	}

	IEnumerator openDoor ()
	{
		doorClosed = true;
		door.SetActive(true);
		yield return new WaitForSeconds(1f);
		RespawnPlayer.instance.respawn = true;
		yield return new WaitForSeconds(0.5f);
		door.SetActive(false);
		if (Constant_Init.gameState == -100)
			Constant_Init.gameState = 0;
		doorClosed = false;
	}
}

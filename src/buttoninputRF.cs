/*
 * Runs the race's touch HUD by reading shared race state in Constant_InitRF and writing some of it
 * back. Start hides every control, scales the layout to the screen and starts the countdown
 * coroutine, which sets gameState to 0 when it ends. Each LateUpdate handles new touches against
 * the visible buttons, then shows a one-time end panel once gameState becomes 1 or 2. Nitro raises
 * the car's speed and torque for a while; a second coroutine steps the button through refill
 * textures before another boost is allowed. Pause, Resume and every scene change go through
 * Time.timeScale.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Drives the in-race touch UI: nitro, pause, resume, restart, retry, next level, main menu, start
/// countdown, and the win or lose screens. Requires a CarController on the same object.
/// </summary>
[Serializable()]
[RequireComponent(typeof(CarController))]
public class buttoninputRF : MonoBehaviour
{
	public GUIText laplabel;
	public GUIText MAINMENU_TEXT;
	public GUIText NEXTLEVEL_TEXT;
	public GUIText PAUSEDTITLE_TEXT;
	public GUIText RESTART_TEXT;
	public GUIText RESUME_TEXT;
	public GUIText RETRY_TEXT;
	public GUIText TOUCHTOSTART_TEXT;
	public GUIText WINNER_TEXT;
	public GUIText PLACE_TEXT;
	public GUITexture reversebutton;
	public GUITexture racebutton;
	public GUITexture NitroButton;
	public GUITexture ExitToMainMenu;
	public GUITexture Restart;
	public GUITexture Retry;
	public GUITexture Resume;
	public GUITexture NextLevel;
	public GUITexture TransparentScreen;
	public GUITexture paused_title;
	public GUITexture PauseButton;
	public GUITexture LevelStartButton;
	public GUITexture onetwothreego;
	public Texture2D oneNumber;
	public Texture2D twoNumber;
	public Texture2D threeNumber;
	public Texture2D go;
	public Font button_font;
	public Font title_font;
	public Font button_font_ipad;
	public Font title_font_ipad;
	public Font none_font;
	public GUITexture PositionTrackBar;
	/// <summary>
	/// Set to false the first time an end panel is shown, so LateUpdate builds that panel only once
	/// per scene.
	/// </summary>
	private bool notExecuted;
	public ParticleSystem nitroAnim1;
	public ParticleSystem nitroAnim2;
	/// <summary>
	/// Cleared by waitAndEnableNitroButton at the start of a boost and set again once the refill
	/// animation ends.
	/// </summary>
	public bool allowNitro;
	public Texture2D[] nitroFill;
	public Texture2D nitroFilled;
	private AudioSource ButtonAudio;
	public AudioClip ButtonClip;
	public bool isipadMode;
	public CarController PlayerCarController;
	public Renderer PlayerCarRenderer;
	public Renderer PlayerCarRenderer2;
	public Renderer PlayerCarRenderer_tyre1;
	public Renderer PlayerCarRenderer_tyre2;
	public Renderer CharacterRenderer1;
	public Renderer CharacterRenderer2;
	/// <summary>
	/// Values read from the car in Awake, before any boost, and written back when a boost ends.
	/// </summary>
	private float playerDefaultMaxSpeed;
	private float playerDefaultMaxTorgue;
	public float playerNitroMaxSpeed;
	public float playerNitroMaxTorgue;
	/// <summary>
	/// True until the countdown has been started, either from Start or from a LevelStartButton tap,
	/// so it starts at most once.
	/// </summary>
	public bool flag;

	/// <summary>
	/// Public fields set here are only defaults; values serialized on the scene object can replace
	/// them.
	/// </summary>
	public buttoninputRF()
		{
			notExecuted = true;
			allowNitro = true;
			playerNitroMaxSpeed = 60f;
			playerNitroMaxTorgue = 45f;
			flag = true;
		}

	//---------On Awake---------\\
	public virtual void Awake ()
	{
		// Resets shared race state, which persists across scene reloads, so Restart and Retry
		// begin from a fresh race. gameState -1 means not yet started; countDown sets 0 when the
		// countdown ends.
		Constant_InitRF.lapCount = 1;
		Constant_InitRF.playerDistanceCrossed = 0;
		Constant_InitRF.cPlayerDistanceCrossed = new float[4];
		Constant_InitRF.gameState = -1;
		Constant_InitRF.gamePaused = false;
		// Read here, before any boost can change them, so waitAndStopNitro can always restore the
		// car's own limits.
		playerDefaultMaxSpeed = PlayerCarController.maxSpeed;
		playerDefaultMaxTorgue = PlayerCarController.maxTorque;
		// Turns off Unity's OnGUI layout pass for this script.
		useGUILayout = false;
	}

	//---------On Start---------\\
	public virtual void Start ()
	{
		// A stored value of -1 is treated as "nothing saved", which leaves the current
		// selectedLang unchanged.
		int savedLang = PlayerPrefs.GetInt ("SelectedLang", -1);
		if (savedLang != -1) {
			Constant_InitRF.selectedLang = savedLang;
		}

		// Hides every panel and control first; the branch below then turns on only the racing
		// controls.
		Restart.enabled = false;
		Retry.enabled = false;
		Resume.enabled = false;
		NextLevel.enabled = false;
		ExitToMainMenu.enabled = false;
		laplabel.enabled = false;
		MAINMENU_TEXT.enabled = false;
		NEXTLEVEL_TEXT.enabled = false;
		RESTART_TEXT.enabled = false;
		RESUME_TEXT.enabled = false;
		RETRY_TEXT.enabled = false;
		onetwothreego.enabled = false;
		PAUSEDTITLE_TEXT.enabled = false;
		WINNER_TEXT.enabled = false;
		PLACE_TEXT.enabled = false;
		racebutton.enabled = false;
		reversebutton.enabled = false;
		NitroButton.enabled = false;
		PositionTrackBar.enabled = false;
		PauseButton.enabled = false;
		TransparentScreen.enabled = false;
		paused_title.enabled = false;
		GC.Collect ();

		// The click source is added at runtime, so the object needs no AudioSource in the scene.
		ButtonAudio = gameObject.AddComponent<AudioSource> ();
		ButtonAudio.loop = false;
		ButtonAudio.playOnAwake = false;
		ButtonAudio.clip = ButtonClip;
		ButtonAudio.volume = 0.8f;
		ButtonAudio.rolloffMode = AudioRolloffMode.Linear;

		// When flag has been set false on the scene object, this block is skipped and the race
		// waits for a LevelStartButton tap instead.
		if (flag) {
			laplabel.enabled = true;
			racebutton.enabled = true;
			reversebutton.enabled = true;
			NitroButton.enabled = true;
			PositionTrackBar.enabled = true;
			PauseButton.enabled = true;
			LevelStartButton.enabled = false;
			onetwothreego.enabled = true;
			TOUCHTOSTART_TEXT.enabled = false;
			TransparentScreen.enabled = false;
			paused_title.enabled = false;
			PAUSEDTITLE_TEXT.enabled = false;
			flag = false;
			StartCoroutine (countDown ());
		}

		// Must run before setLabelText, because this call is what sets isipadMode on large
		// screens.
		setButtonPositionsForiPhone ();
		setLabelText ();
		// The tracker length is the scaled bar height minus one twenty-fifth of it, so it has to
		// be read after scaling: a 200-pixel bar gives 200 - 8 = 192.
		Constant_InitRF.positiontrackerlength = (int)(PositionTrackBar.pixelInset.height - PositionTrackBar.pixelInset.height / 25);
		// The nitro particles stay off until a boost starts them.
		nitroAnim1.enableEmission = false;
		nitroAnim2.enableEmission = false;
	}

	/// <summary>
	/// Picks the iPad fonts or the default fonts by isipadMode, which can be set on the object or
	/// by setButtonPositionsForiPhone.
	/// </summary>
	public virtual void setLabelText ()
	{
		if (isipadMode) {
			MAINMENU_TEXT.font = button_font_ipad;
			NEXTLEVEL_TEXT.font = button_font_ipad;
			PAUSEDTITLE_TEXT.font = button_font_ipad;
			RESTART_TEXT.font = button_font_ipad;
			RESUME_TEXT.font = button_font_ipad;
			RETRY_TEXT.font = button_font_ipad;
			TOUCHTOSTART_TEXT.font = title_font_ipad;
			WINNER_TEXT.font = title_font_ipad;
			PLACE_TEXT.font = title_font_ipad;
			laplabel.font = title_font_ipad;
		} else {
			MAINMENU_TEXT.font = button_font;
			NEXTLEVEL_TEXT.font = button_font;
			RESTART_TEXT.font = button_font;
			RESUME_TEXT.font = button_font;
			RETRY_TEXT.font = button_font;
			TOUCHTOSTART_TEXT.font = button_font;
			// Outside iPad mode the paused title uses the title font; in iPad mode it uses the
			// button font.
			PAUSEDTITLE_TEXT.font = title_font;
			WINNER_TEXT.font = title_font;
			PLACE_TEXT.font = title_font;
			laplabel.font = title_font;
		}
	}

	/// <summary>
	/// Scales every inset and text offset from a 480x320 layout to the current screen. A 960x640
	/// screen gives scaleX = scaleY = 2 and turns iPad mode on. The method only ever sets
	/// isipadMode to true.
	/// </summary>
	public virtual void setButtonPositionsForiPhone ()
	{
		float scaleX = Screen.width / 480f;
		float scaleY = Screen.height / 320f;
		if (scaleX >= 2) {
			isipadMode = true;
		}

		// Button heights use scaleX, like their widths, so buttons keep their shape on screens
		// with a different aspect ratio.
		ExitToMainMenu.pixelInset = new Rect (ExitToMainMenu.pixelInset.x * scaleX, ExitToMainMenu.pixelInset.y * scaleY, ExitToMainMenu.pixelInset.width * scaleX, ExitToMainMenu.pixelInset.height * scaleX);
		Restart.pixelInset = new Rect (Restart.pixelInset.x * scaleX, Restart.pixelInset.y * scaleY, Restart.pixelInset.width * scaleX, Restart.pixelInset.height * scaleX);
		Retry.pixelInset = new Rect (Retry.pixelInset.x * scaleX, Retry.pixelInset.y * scaleY, Retry.pixelInset.width * scaleX, Retry.pixelInset.height * scaleX);
		Resume.pixelInset = new Rect (Resume.pixelInset.x * scaleX, Resume.pixelInset.y * scaleY, Resume.pixelInset.width * scaleX, Resume.pixelInset.height * scaleX);
		NextLevel.pixelInset = new Rect (NextLevel.pixelInset.x * scaleX, NextLevel.pixelInset.y * scaleY, NextLevel.pixelInset.width * scaleX, NextLevel.pixelInset.height * scaleX);
		// Overlays, the countdown image and the track bar use scaleY for height, so they stretch
		// to fit the screen.
		TransparentScreen.pixelInset = new Rect (TransparentScreen.pixelInset.x * scaleX, TransparentScreen.pixelInset.y * scaleY, TransparentScreen.pixelInset.width * scaleX, TransparentScreen.pixelInset.height * scaleY);
		paused_title.pixelInset = new Rect (paused_title.pixelInset.x * scaleX, paused_title.pixelInset.y * scaleY, paused_title.pixelInset.width * scaleX, paused_title.pixelInset.height * scaleY);
		PauseButton.pixelInset = new Rect (PauseButton.pixelInset.x * scaleX, PauseButton.pixelInset.y * scaleY, PauseButton.pixelInset.width * scaleX, PauseButton.pixelInset.height * scaleX);
		NitroButton.pixelInset = new Rect (NitroButton.pixelInset.x * scaleX, NitroButton.pixelInset.y * scaleY, NitroButton.pixelInset.width * scaleX, NitroButton.pixelInset.height * scaleX);
		LevelStartButton.pixelInset = new Rect (LevelStartButton.pixelInset.x * scaleX, LevelStartButton.pixelInset.y * scaleY, LevelStartButton.pixelInset.width * scaleX, LevelStartButton.pixelInset.height * scaleY);
		onetwothreego.pixelInset = new Rect (onetwothreego.pixelInset.x * scaleX, onetwothreego.pixelInset.y * scaleY, onetwothreego.pixelInset.width * scaleX, onetwothreego.pixelInset.height * scaleY);
		PositionTrackBar.pixelInset = new Rect (PositionTrackBar.pixelInset.x * scaleX, PositionTrackBar.pixelInset.y * scaleY, PositionTrackBar.pixelInset.width * scaleX, PositionTrackBar.pixelInset.height * scaleY);

		// Text labels only shift their offsets; their font size is handled by setLabelText.
		laplabel.pixelOffset = new Vector2 (laplabel.pixelOffset.x * scaleX, laplabel.pixelOffset.y * scaleY);
		MAINMENU_TEXT.pixelOffset = new Vector2 (MAINMENU_TEXT.pixelOffset.x * scaleX, MAINMENU_TEXT.pixelOffset.y * scaleY);
		NEXTLEVEL_TEXT.pixelOffset = new Vector2 (NEXTLEVEL_TEXT.pixelOffset.x * scaleX, NEXTLEVEL_TEXT.pixelOffset.y * scaleY);
		PAUSEDTITLE_TEXT.pixelOffset = new Vector2 (PAUSEDTITLE_TEXT.pixelOffset.x * scaleX, PAUSEDTITLE_TEXT.pixelOffset.y * scaleY);
		RESTART_TEXT.pixelOffset = new Vector2 (RESTART_TEXT.pixelOffset.x * scaleX, RESTART_TEXT.pixelOffset.y * scaleY);
		RESUME_TEXT.pixelOffset = new Vector2 (RESUME_TEXT.pixelOffset.x * scaleX, RESUME_TEXT.pixelOffset.y * scaleY);
		RETRY_TEXT.pixelOffset = new Vector2 (RETRY_TEXT.pixelOffset.x * scaleX, RETRY_TEXT.pixelOffset.y * scaleY);
		TOUCHTOSTART_TEXT.pixelOffset = new Vector2 (TOUCHTOSTART_TEXT.pixelOffset.x * scaleX, TOUCHTOSTART_TEXT.pixelOffset.y * scaleY);
		WINNER_TEXT.pixelOffset = new Vector2 (WINNER_TEXT.pixelOffset.x * scaleX, WINNER_TEXT.pixelOffset.y * scaleY);
		PLACE_TEXT.pixelOffset = new Vector2 (PLACE_TEXT.pixelOffset.x * scaleX, PLACE_TEXT.pixelOffset.y * scaleY);
	}

	//---------On LateUpdate---------\\
	public virtual void LateUpdate ()
	{
		// Each new touch is checked against the buttons in this order, and only the first enabled
		// button it hits responds.
		if (Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch (i);
				// Moving or held touches are ignored, so a held finger fires a button only once.
				if (touch.phase != TouchPhase.Began) {
					continue;
				}

				// A press boosts only once the last boost's refill cycle has finished (allowNitro).
				if (NitroButton.HitTest (touch.position) && NitroButton.enabled && allowNitro) {
					ButtonAudio.Play ();
					PlayerCarController.maxSpeed = playerNitroMaxSpeed;
					PlayerCarController.maxTorque = playerNitroMaxTorgue;
					StartCoroutine (waitAndStopNitro ());
				} else if (PauseButton.HitTest (touch.position) && PauseButton.enabled) {
					ButtonAudio.Play ();
					Constant_InitRF.gamePaused = true;
					laplabel.enabled = false;
					racebutton.enabled = false;
					reversebutton.enabled = false;
					NitroButton.enabled = false;
					PositionTrackBar.enabled = false;
					PauseButton.enabled = false;
					LevelStartButton.enabled = false;
					TOUCHTOSTART_TEXT.enabled = false;
					onetwothreego.enabled = false;
					Restart.enabled = true;
					Resume.enabled = true;
					ExitToMainMenu.enabled = true;
					MAINMENU_TEXT.enabled = true;
					RESTART_TEXT.enabled = true;
					RESUME_TEXT.enabled = true;
					TransparentScreen.enabled = true;
					paused_title.enabled = true;
					PAUSEDTITLE_TEXT.enabled = true;
					Time.timeScale = 0;
					GC.Collect ();
				} else if (Resume.HitTest (touch.position) && Resume.enabled) {
					ButtonAudio.Play ();
					Time.timeScale = 1f;
					laplabel.enabled = true;
					racebutton.enabled = true;
					reversebutton.enabled = true;
					NitroButton.enabled = true;
					PositionTrackBar.enabled = true;
					PauseButton.enabled = true;
					Restart.enabled = false;
					Resume.enabled = false;
					ExitToMainMenu.enabled = false;
					MAINMENU_TEXT.enabled = false;
					RESTART_TEXT.enabled = false;
					RESUME_TEXT.enabled = false;
					TransparentScreen.enabled = false;
					paused_title.enabled = false;
					PAUSEDTITLE_TEXT.enabled = false;
					Constant_InitRF.gamePaused = false;
				} else if (Restart.HitTest (touch.position) && Restart.enabled) {
					ButtonAudio.Play ();
					Time.timeScale = 1f;
					Application.LoadLevel (Application.loadedLevel);
				} else if (Retry.HitTest (touch.position) && Retry.enabled) {
					ButtonAudio.Play ();
					Time.timeScale = 1f;
					Application.LoadLevel (Application.loadedLevel);
				} else if (NextLevel.HitTest (touch.position) && NextLevel.enabled) {
					ButtonAudio.Play ();
					Time.timeScale = 1f;
					Application.LoadLevel (Application.loadedLevel + 1);
				} else if (ExitToMainMenu.HitTest (touch.position) && ExitToMainMenu.enabled) {
					ButtonAudio.Play ();
					Time.timeScale = 1f;
					Application.LoadLevel (0);
				} else if (LevelStartButton.HitTest (touch.position) && LevelStartButton.enabled) {
					ButtonAudio.Play ();
					if (flag) {
						laplabel.enabled = true;
						racebutton.enabled = true;
						reversebutton.enabled = true;
						NitroButton.enabled = true;
						PositionTrackBar.enabled = true;
						PauseButton.enabled = true;
						LevelStartButton.enabled = false;
						onetwothreego.enabled = true;
						TOUCHTOSTART_TEXT.enabled = false;
						TransparentScreen.enabled = false;
						paused_title.enabled = false;
						PAUSEDTITLE_TEXT.enabled = false;
						flag = false;
						StartCoroutine (countDown ());
					}
				}
			}
		}

		// State 1 hides the racing controls and offers Restart, Next Level and Main Menu.
		if (Constant_InitRF.gameState == 1 && notExecuted) {
			laplabel.enabled = false;
			racebutton.enabled = false;
			reversebutton.enabled = false;
			NitroButton.enabled = false;
			PositionTrackBar.enabled = false;
			PauseButton.enabled = false;
			WINNER_TEXT.enabled = true;
			PLACE_TEXT.enabled = true;
			notExecuted = false;
			Restart.enabled = true;
			NextLevel.enabled = true;
			ExitToMainMenu.enabled = true;
			TransparentScreen.enabled = true;
			paused_title.enabled = false;
			PAUSEDTITLE_TEXT.enabled = false;
			MAINMENU_TEXT.enabled = true;
			NEXTLEVEL_TEXT.enabled = true;
			RESTART_TEXT.enabled = true;
		} else if (Constant_InitRF.gameState == 2 && notExecuted) {
			laplabel.enabled = false;
			racebutton.enabled = false;
			reversebutton.enabled = false;
			NitroButton.enabled = false;
			PositionTrackBar.enabled = false;
			PauseButton.enabled = false;
			Constant_InitRF.gameState = 2;
			WINNER_TEXT.enabled = true;
			PLACE_TEXT.enabled = true;
			notExecuted = false;
			Retry.enabled = true;
			ExitToMainMenu.enabled = true;
			MAINMENU_TEXT.enabled = true;
			RETRY_TEXT.enabled = true;
			TransparentScreen.enabled = true;
			paused_title.enabled = false;
			PAUSEDTITLE_TEXT.enabled = false;
		}
	}

	/// <summary>
	/// Boost timer: particles run and the raised limits stay in place for 10 seconds of scaled
	/// time, then the stored defaults come back.
	/// </summary>
	public virtual IEnumerator waitAndStopNitro ()
	{
		// StartCoroutine runs the refill coroutine up to its first yield right away, so allowNitro
		// is already false when this line returns and a second tap in the same frame cannot boost
		// again.
		StartCoroutine (waitAndEnableNitroButton ());
		nitroAnim1.enableEmission = true;
		nitroAnim2.enableEmission = true;
		yield return new WaitForSeconds (10f);
		PlayerCarController.maxSpeed = playerDefaultMaxSpeed;
		PlayerCarController.maxTorque = playerDefaultMaxTorgue;
		nitroAnim1.enableEmission = false;
		nitroAnim2.enableEmission = false;
	}

	/// <summary>
	/// Shows each refill texture for 6 seconds. With three textures the button is usable again
	/// after 18 seconds, well after the 10-second boost ends. An empty array re-enables nitro at
	/// once.
	/// </summary>
	public virtual IEnumerator waitAndEnableNitroButton ()
	{
		allowNitro = false;
		for (int i = 0; i < nitroFill.Length; i++) {
			NitroButton.texture = nitroFill [i];
			yield return new WaitForSeconds (6f);
		}
		NitroButton.texture = nitroFilled;
		allowNitro = true;
	}

	/// <summary>
	/// The textures change after 2, 2 and 1 seconds. gameState becomes 0 when "go" appears, 5
	/// seconds in, and the image is hidden a second later.
	/// </summary>
	public virtual IEnumerator countDown ()
	{
		LevelStartButton.enabled = false;
		TOUCHTOSTART_TEXT.enabled = false;
		onetwothreego.texture = oneNumber;
		yield return new WaitForSeconds (2f);
		onetwothreego.texture = twoNumber;
		yield return new WaitForSeconds (2f);
		onetwothreego.texture = threeNumber;
		yield return new WaitForSeconds (1f);
		Constant_InitRF.gameState = 0;
		onetwothreego.texture = go;
		yield return new WaitForSeconds (1f);
		onetwothreego.enabled = false;
	}

	//---------On FixedUpdate---------\\
	public virtual void FixedUpdate ()
	{
		// Rotates the screen to match the device only when the device is in one of the two
		// landscape orientations; any other orientation leaves the screen unchanged.
		if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft && Screen.orientation != ScreenOrientation.LandscapeLeft) {
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
		if (Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != ScreenOrientation.LandscapeRight) {
			Screen.orientation = ScreenOrientation.LandscapeRight;
		}
	}
}

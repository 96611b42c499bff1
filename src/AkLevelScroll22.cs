/*
 * Builds a horizontally scrolling strip of level cards, one per entry in levelTextures, each
 * labelled with a best time or "Locked." plus a level name or number. Awake picks the PlayerPrefs
 * key prefixes and scene-name prefix for the current Monitor.gameType, and Start and
 * manageScrolling use them to read progress and load a level. Each frame Update runs
 * manageScrolling, which handles dragging with inertia, snapping to card slots and iTween moves
 * back from the strip ends. While the strip moves, manageImagesScale rescales cards by their
 * distance from screen centre. A tap on the centred card either raises an alert through Monitor or
 * stores the selection and loads that level's scene, and any nonzero Monitor.alertStatus pauses
 * all of this.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class AkLevelScroll22 : MonoBehaviour
{
	// --------------public attributes / global-----------//

	public Vector2 baseScreenSize;
	public Text selectLevelLabel;
	//for levels textures
	public Texture[] levelTextures;
	public Texture starTextureEmpty, starTexture_1, starTexture_2, starTexture_3, lockTexture, greyOutTexture;
	Texture[] starTextures;
	/// <summary>
	/// Card RectTransforms in strip order; index i is level i + 1, matching the PlayerPrefs key
	/// suffixes.
	/// </summary>
	RectTransform[] imagesArray;
	RectTransform rectTransform;
	public Font font;

	int highestUnlocked;

	bool horizontal = true, vertical;
	/// <summary>
	/// Touch state: 0 released and coasting, 1 pressed or dragging, 2 snapping toward nearTargetX.
	/// </summary>
	int isTouched;
	/// <summary>
	/// scrollingDirection keeps only the sign of the last nonzero horizontal drag speed and is read
	/// on release when the speed has decayed to exactly zero.
	/// </summary>
	Vector2 currentPoint, previousPoint, startPoint, scrollingDirection, scrollingSpeed;
	/// <summary>
	/// Snap target in screen pixels, always a multiple of the slot width (35% of Screen.width),
	/// chosen when coasting slows down.
	/// </summary>
	int nearTargetX = 0;

	//--------------data manage

    [NonSerialized]
    public static string str_mission,
     str_star,
     str_bestTime,
     str_selectedLevel,
     str_LevelName;

	/// <summary>
	/// Key prefixes for the DeadSerious mode; Awake copies either these or the str_rf_ set into the
	/// static str_ fields.
	/// </summary>
	string str_dbVsAtv_mission = "Mission-",
	str_dbVsAtv_star = "stars_",
	str_dbVsAtv_bestTime = "bestTime_",
	str_dbVsAtv_selectedLevel = "SelectedLevel",
	str_dbVsAtv_LevelName = "level_";


    /// <summary>
    /// Static, so it is shared by all instances, and only Awake assigns it; Start also uses it
    /// directly to reset the second mode's keys.
    /// </summary>
    [NonSerialized]
    public static string str_rf_mission;

	string str_rf_star = "RFstars_",
		str_rf_bestTime = "RFbestTime_",
		str_rf_selectedLevel = "RFSelectedLevel",
		str_rf_LevelName = "RoadFight_";

	public Color _color;

	//names
	string []str_level_name = new string[]{
		"One On One",
		"Five Player Race",
		"Knock Out Race",
		"Nitro Boost",
		"Time Trail",
		"Obstacle Jump Race",
		"Knock Out Race",
		"One On One",
		"Five Player Race",
		"Obstacle Jump Race",
		"Nitro Boost",
		"Time Trail",
		"Obstacle Jump Race",
		"Time Trail",			
		"One On One",
		"Five Player Race",
		"One On One",
		"Five Player Race",
		"Knock Out Race",
		"Nitro Boost",
		"Time Trail",
		"Obstacle Jump Race",
		"Nitro Boost",
		"One On One",
		"Five Player Race",
		"Knock Out Race",
		"Nitro Boost",
		"Time Trail",
		"Knock Out Race",
		"Obstacle Jump Race",
		};
	/// <summary>
	/// Parallel to str_level_name and read by the same card index; both hold 30 entries, so
	/// DeadSerious mode needs levelTextures.Length of 30 or less.
	/// </summary>
	string []str_level_nameCount = new string[]{
		"01",
		"01",
		"01",
		"01",
		"01",
		"01",
		"02",
		"02",
		"02",
		"02",
		"02",
		"02",
		"03",
		"03",
		"03",
		"03",
		"04",
		"04",
		"03",
		"03",
		"04",
		"04",
		"04",
		"05",
		"05",
		"04",
		"05",
		"05",
		"05",
		"05",
		};



	/// <summary>
	/// Must run before Start, which Unity guarantees, because Start reads and writes PlayerPrefs
	/// through the str_ prefixes chosen here.
	/// </summary>
	public virtual void Awake ()
	{
		str_dbVsAtv_mission = "Mission-";
		str_dbVsAtv_star = "stars_";
		str_dbVsAtv_bestTime = "bestTime_";
		str_dbVsAtv_selectedLevel = "SelectedLevel";
		str_dbVsAtv_LevelName = "level_";
		
		
        str_rf_mission = "RFMission-";
		str_rf_star = "RFstars_";
        str_rf_bestTime = "RFbestTime_";
        str_rf_selectedLevel = "RFSelectedLevel";
        str_rf_LevelName = "RoadFight_";

		// Any game type other than DeadSerious takes the str_rf_ prefixes and the "Fight Mode"
		// label.
		if (Monitor.gameType == Monitor.GameType.DeadSerious)
        {
            str_mission = str_dbVsAtv_mission;
            str_star = str_dbVsAtv_star;
            str_bestTime = str_dbVsAtv_bestTime;
            str_selectedLevel = str_dbVsAtv_selectedLevel;
            str_LevelName = str_dbVsAtv_LevelName;
            selectLevelLabel.text = "Racing Mode";
        }
        else
        {
            str_mission = str_rf_mission;
            str_star = str_rf_star;
            str_bestTime = str_rf_bestTime;
            str_selectedLevel = str_rf_selectedLevel;
            str_LevelName = str_rf_LevelName;
            selectLevelLabel.text = "Fight Mode";
        }
	}


	/// <summary>
	/// The font sizes are truncated by the int casts below, e.g. 23.04 becomes 23 and 26.88 becomes
	/// 26.
	/// </summary>
	public virtual void Start ()
	{
		float bestTimeFontSize = 23.04f;
		float scoreFontSize = 46.08f;
		float numberFontSize = 34.56f;
		float levelFontSize = 26.88f;
		float nameFontSize = 19.2f;

		// Scroll speeds are added per frame, so this frame rate sets how fast drags and snaps
		// appear.
		Application.targetFrameRate = 60;

		// Slot 0 holds the empty star, and slots 1 to 3 hold the star textures for that count.
		starTextures = new Texture[4];
		starTextures [0] = starTextureEmpty;
		starTextures [1] = starTexture_1;
		starTextures [2] = starTexture_2;
		starTextures [3] = starTexture_3;

		//Game start
		if (PlayerPrefs.GetInt ("Mission-1", 0) == 0) {
			// First run: zero the unlock, star and best-time keys of every level for both modes,
			// then unlock level 1 in each.
			for (int i = 0; i < levelTextures.Length; i++) {
				PlayerPrefs.SetInt (str_mission + (i + 1), 0);
				PlayerPrefs.SetInt (str_star + (i + 1), 0);
				PlayerPrefs.SetInt (str_bestTime + (i + 1), 0);

                PlayerPrefs.SetInt(str_rf_mission + (i + 1), 0);
                PlayerPrefs.SetInt(str_rf_star + (i + 1), 0);
                PlayerPrefs.SetInt(str_rf_bestTime + (i + 1), 0);
			}
			PlayerPrefs.SetInt ("Mission-1", 1);
			PlayerPrefs.SetInt("RFMission-1", 1);
		}

		rectTransform = GetComponent<RectTransform> ();

        // Strip width is one slot (35% of baseScreenSize.x) per card plus one spare slot; with 30
        // cards and base width 1280 that is 31 × 448 = 13888.
        rectTransform.sizeDelta = new Vector2(levelTextures.Length * baseScreenSize.x * 0.35f + baseScreenSize.x * 0.35f, rectTransform.sizeDelta.y);

		imagesArray = new RectTransform[levelTextures.Length];

		for(int i=0; i<levelTextures.Length; i++)
		{

            // Start_ add image button
			GameObject cardObject = new GameObject ("Level_" + (i + 1));
			cardObject.transform.parent = this.transform;

			RawImage cardImage = (RawImage)cardObject.AddComponent (typeof(RawImage));
			cardImage.texture = levelTextures [i];
			RectTransform cardRect = cardObject.GetComponent<RectTransform> ();

			// Cards sit one slot apart starting half a base width in from the strip's left edge;
			// with the numbers above, card 0 is at -6944 + 640 = -6304 and card 1 at -5856.
			cardRect.anchoredPosition = new Vector3 (-(rectTransform.sizeDelta.x) / 2 + baseScreenSize.x / 2 + i * baseScreenSize.x * 0.35f, 0, 0);
			cardRect.sizeDelta = new Vector2 (baseScreenSize.x * 0.4f, cardRect.sizeDelta.y);
			cardRect.sizeDelta = new Vector2 (cardRect.sizeDelta.x, baseScreenSize.y * 0.7f);
			// Setting transform.parent keeps world scale, so local scale is reset to 1 here and
			// for each label below.
			cardRect.localScale = new Vector3 (1, 1, 1);

			imagesArray [i]=cardRect;
            // End_ add image button

			GameObject scoreLabelObject = new GameObject ("ScoreLabel_" + (i + 1));
			scoreLabelObject.transform.parent = cardObject.transform;

			Text scoreText = (Text)scoreLabelObject.AddComponent (typeof(Text));

			// A mission value of 1 marks the level as unlocked; only then are a best time and its
			// caption shown.
			if (PlayerPrefs.GetInt (str_mission + (i + 1)) == 1) {

				int time = PlayerPrefs.GetInt (str_bestTime + (i + 1));
				// Best time is stored in hundredths of a second: 12345 gives 123 seconds, shown as
				// "02:03:45".
				int totalSecs = time / 100; 

				string str_Minute = totalSecs / 60 + "";
				string str_Second = totalSecs % 60 + "";
				string str_MillSecond = time % 100 + "";

				// Each part is padded to two digits by re-parsing the string just built.
				if (System.Int32.Parse (str_Minute) < 10)
					str_Minute = "0" + str_Minute;
				if (System.Int32.Parse (str_Second) < 10)
					str_Second = "0" + str_Second;
				if (System.Int32.Parse (str_MillSecond) < 10)
					str_MillSecond = "0" + str_MillSecond;

				scoreText.text = str_Minute + ":" + str_Second + ":" + str_MillSecond;

				GameObject bestTimeLabelObject = new GameObject ("ScoreLabel_" + (i + 1));
				bestTimeLabelObject.transform.parent = cardObject.transform;

				Text bestTimeText = (Text)bestTimeLabelObject.AddComponent (typeof(Text));
				bestTimeText.text = "Best Time";
				bestTimeText.font = font;
				bestTimeText.alignment = TextAnchor.LowerCenter;
				bestTimeText.color = _color;
				bestTimeText.fontSize = (int)bestTimeFontSize;

				RectTransform bestTimeRect = (RectTransform)bestTimeLabelObject.transform;
				bestTimeRect.anchoredPosition = new Vector3 (100, -72, 0);
				bestTimeRect.sizeDelta = new Vector2 (baseScreenSize.x / 2, bestTimeRect.sizeDelta.y);
				bestTimeRect.sizeDelta = new Vector2 (bestTimeRect.sizeDelta.x, baseScreenSize.y / 2);
				bestTimeRect.localScale = new Vector3 (1, 1, 1);
			} else {
				scoreText.text = "Locked.";
			}
			scoreText.font = font;
			scoreText.alignment = TextAnchor.LowerCenter;
			scoreText.color = _color;
			scoreText.fontSize = (int)scoreFontSize;

			RectTransform scoreRect = (RectTransform)scoreLabelObject.transform;

            scoreRect.anchoredPosition = new Vector3(100, -52, 0);
			scoreRect.sizeDelta = new Vector2 (baseScreenSize.x / 2, scoreRect.sizeDelta.y);
			scoreRect.sizeDelta = new Vector2 (scoreRect.sizeDelta.x, baseScreenSize.y / 2);
			scoreRect.localScale = new Vector3 (1, 1, 1);


			GameObject levelLabelObject = new GameObject ("ScoreLabel_" + (i + 1));
			levelLabelObject.transform.parent = cardObject.transform;

			Text levelText = (Text)levelLabelObject.AddComponent (typeof(Text));
			levelText.alignment = TextAnchor.MiddleLeft;

			RectTransform levelTextTransform = (RectTransform)levelLabelObject.transform;
			levelTextTransform.sizeDelta = new Vector2 (baseScreenSize.x / 2, levelTextTransform.sizeDelta.y);
			levelTextTransform.sizeDelta = new Vector2 (levelTextTransform.sizeDelta.x, baseScreenSize.y / 2);
			levelTextTransform.localScale = new Vector3 (1, 1, 1);
			levelText.font = font;
			levelText.color = _color;


			//Level 01
			GameObject numberLabelObject = new GameObject ("_ScoreLabel_" + (i + 1));
			numberLabelObject.transform.parent = cardObject.transform;

			Text numberText = (Text)numberLabelObject.AddComponent (typeof(Text));
			numberText.font = font;
			numberText.alignment = TextAnchor.MiddleLeft;
			numberText.color = _color;
			numberText.fontSize = (int)numberFontSize;

			RectTransform numberRect = (RectTransform)numberLabelObject.transform;
			numberRect.sizeDelta = new Vector2 (baseScreenSize.x / 2, numberRect.sizeDelta.y);
			numberRect.sizeDelta = new Vector2 (numberRect.sizeDelta.x, baseScreenSize.y / 2);
			numberRect.localScale = new Vector3 (1, 1, 1);
			numberRect.anchoredPosition = new Vector3 (110, -245, 0);

			// Road Fight cards show "Level" over a number, while the other mode shows the race
			// name and its count from the two tables.
			if (Monitor.gameType == Monitor.GameType.RoadFight) {
				// Index 8 gives "09", and index 9 and above need no leading zero, giving "10".
				numberText.text = i >= 9 ? "" + (i + 1) : "0" + (i + 1);
				levelTextTransform.anchoredPosition = new Vector3 (90, -215, 0);
				levelText.fontSize = (int)levelFontSize;

				levelText.text = "Level";
			} else {
				levelTextTransform.anchoredPosition = new Vector3 (80, -215, 0);
				levelText.fontSize = (int)nameFontSize;

				levelText.text = str_level_name [i];

				numberText.text = str_level_nameCount [i];
			}
		}

		// Places the strip at a starting x derived from highestUnlocked, half a screen width per
		// step, before the first scale pass.
		transform.position = new Vector3 (-(Screen.width * 0.5f) * (highestUnlocked-1f), transform.position.y, transform.position.z);


		manageImagesScale ();
	}




	/// <summary>
	/// Scale is 1 minus the card's distance from screen centre over 95% of Screen.width, floored at
	/// 0.7; on a 1000-pixel screen a card 250 pixels off centre gets 0.737.
	/// </summary>
	public virtual void manageImagesScale()
	{
		for(int i=0;i<imagesArray.Length;i++)
		{
			float  x = Screen.width/2f - imagesArray[i].position.x;
			if(x<0) x*=-1;
			float scale = 1-x/(Screen.width* 0.95f);
			if(scale<0.7f) scale=0.7f;
			imagesArray [i].localScale = new Vector3 (1, 1, 1) * scale;
		}
    }


	public virtual void Update ()
	{
		// While an alert or loading state is set, neither input nor movement is processed.
		if (Monitor.alertStatus != 0)
			return;
		// Rescaling only runs while the strip has horizontal speed, which the tweens fake with a
		// small value until zeroSpeed clears it.
		if (scrollingSpeed.x != 0)
			manageImagesScale ();
		manageScrolling ();

    }

    /// <summary>
    /// Called by name as the iTween oncomplete target; clearing the speed stops the per-frame
    /// rescale.
    /// </summary>
    public virtual void zeroSpeed ()
	{

		scrollingSpeed.x = 0;
	}

	public virtual void manageScrolling ()
	{


		// On press, start tracking the pointer; a card under it shrinks to 90% as feedback only
		// when it is within 20 pixels of screen centre.
		if (Input.GetButtonDown ("Fire1")) {
			isTouched = 1;
			currentPoint = Input.mousePosition;
			previousPoint = Input.mousePosition;
			startPoint = Input.mousePosition;
			for (int i = 0; i < imagesArray.Length; i++) {
				// Hit box centred on the card, reaching a quarter of the base size to each side,
				// scaled by the card's and strip's scales.
				if (new Rect (imagesArray [i].position.x - imagesArray [i].localScale.x * imagesArray [i].parent.localScale.x * baseScreenSize.x / 4,
                     imagesArray [i].position.y - imagesArray [i].localScale.y * imagesArray [i].parent.localScale.y * baseScreenSize.y / 4,
                     (imagesArray [i].localScale.x * imagesArray [i].parent.localScale.x)* baseScreenSize.x / 2,
                      (imagesArray [i].localScale.x * imagesArray [i].parent.localScale.y) * baseScreenSize.y / 2).Contains (currentPoint)) {
					float x = imagesArray [i].position.x - Screen.width / 2f;
					if (x < 0)
						x *= -1;
					if (x <= 20)
						imagesArray [i].localScale = imagesArray [i].localScale * 0.9f;

				}
			}
		}
		if (Input.GetButtonUp ("Fire1")) {
			isTouched = 0;



			// A tap counts only if the pointer never moved during the press; any drag makes
			// currentPoint differ from startPoint and skips both the card tap and the edge-step
			// handling.
			if (currentPoint == startPoint) {
				for (int i = 0; i < imagesArray.Length; i++) {
					if (new Rect (imagesArray [i].position.x - imagesArray [i].localScale.x * imagesArray [i].parent.localScale.x * baseScreenSize.x / 4,
						imagesArray [i].position.y - imagesArray [i].localScale.y * imagesArray [i].parent.localScale.y * baseScreenSize.y / 4,
						(imagesArray [i].localScale.x * imagesArray [i].parent.localScale.x)* baseScreenSize.x / 2,
						(imagesArray [i].localScale.x * imagesArray [i].parent.localScale.y) * baseScreenSize.y / 2).Contains (currentPoint)) {
						float x = imagesArray [i].position.x - Screen.width / 2f;
						if (x < 0)
							x *= -1;
						if (x <= 20) {
                            // Undo the press shrink before acting on the tap.
                            imagesArray[i].localScale = new Vector3(1, 1, 1);
							MusicPlayingScript.@delegate.playButtonEffect ();

							if (PlayerPrefs.GetInt (str_mission + (i + 1)) == 0) {
                                // Locked levels within two of highestUnlocked get the "complete
                                // previous" message; farther ones are reported as unrevealed.
                                if (i + 1 <= highestUnlocked + 2)
								{
                                    Monitor.responseHeading = ConstantStrings.LEVEL_LOCKED;
									Monitor.responseDescription = ConstantStrings.COMPLETE_PREVIOUS;
                                }
                                else
                                {
									Monitor.responseHeading = ConstantStrings.STAGE_UNREVEALED;
									Monitor.responseDescription = ConstantStrings.UNLOCK_PREVIOUS;
                                }
                                
								// Clearing the direction stops the release logic from giving the
								// strip a nudge while the alert is up.
								scrollingDirection.x=0;

								// A nonzero alertStatus makes Update return at once until
								// something else clears it.
								Monitor.alertStatus=4;
							}
							else
							{
								Monitor.alertStatus = 1;
								Monitor.delegateObject.activateLoading();
								// The choice is saved under the mode's key and in Constant_Init,
								// and the scene name follows the same pattern, e.g. "level_3" or
								// "RoadFight_3".
								PlayerPrefs.SetInt (str_selectedLevel, (i + 1));
								Constant_Init.LevelSelection = (i + 1);
								Debug.Log ("i = " + i + " Level" + PlayerPrefs.GetInt (str_selectedLevel, (i + 1)));
								Application.LoadLevel (str_LevelName + (i + 1));
							}
						}
					}


				}

				if (Input.mousePosition.y > Screen.height * 0.15f) {
					// Edge-tap stepping only runs when the strip rests on a card slot (a multiple of
					// 35% of the screen width) and the tap is above the bottom 15%. A tap in the
					// right 20% steps left by one slot, a tap in the left 20% steps right, each
					// bounded by the strip ends.
					if (((int)transform.position.x) % (int)(Screen.width * 0.35f) == 0) {
						if (currentPoint.x > Screen.width * 0.8f) {
							// The last card's slot, -(0.35 × Screen.width) × (card count − 1), is
							// the leftmost position the strip may be stepped to.
							if (transform.position.x > -(Screen.width * 0.35f) * (imagesArray.Length - 1)) {
								scrollingSpeed.x = 0.1f;

								// Stopping any running tween first keeps repeated edge taps from
								// stacking moves.
								iTween.Stop (gameObject);

								iTween.MoveTo (gameObject, iTween.Hash (
									"position", new Vector3 (transform.position.x - (Screen.width * 0.35f), transform.position.y, transform.position.z),
									"time", 0.4f,  
									"easetype", iTween.EaseType.easeOutSine,
									"oncomplete", "zeroSpeed",
									"oncompletetarget", gameObject
								)
								);

							}

						} else if (currentPoint.x < Screen.width * 0.2f) {
							// A position below zero means the strip is not yet at the first card.
							if ((int)transform.position.x < 0) {
								scrollingSpeed.x = 0.1f;

								iTween.Stop (gameObject);

								iTween.MoveTo (gameObject, iTween.Hash (
									"position", new Vector3 (transform.position.x + (Screen.width * 0.35f), transform.position.y, transform.position.z),
									"time", 0.4f,  
									"easetype", iTween.EaseType.easeOutSine,
									"oncomplete", "zeroSpeed",
									"oncompletetarget", gameObject
								)
								);

							}
						}
					}
				}
			}
		}

		// While pressed the strip moves twice the pointer's horizontal motion per frame, e.g. 5
		// pixels of drag moves it 10.
		if (isTouched == 1) {
			currentPoint = Input.mousePosition;
			scrollingSpeed.x = (currentPoint.x - previousPoint.x) * 2;
			scrollingSpeed.y = (currentPoint.y - previousPoint.y);
			if (scrollingSpeed.x > 0)
				scrollingDirection.x = 1;
			if (scrollingSpeed.x < 0)
				scrollingDirection.x = -1;
			previousPoint = Input.mousePosition;
		}

		// Speeds above 1% of Screen.width lose 5% per frame; on a 1000-pixel screen 40 decays
		// toward 10.
		if (scrollingSpeed.x != 0) {
			if (scrollingSpeed.x < -Screen.width * 0.01f || scrollingSpeed.x > Screen.width * 0.01f)
				scrollingSpeed.x *= 0.95f;
		}
		if (isTouched == 0) {
			// Once slow enough after release, pick a snap target; a speed of exactly zero is first
			// given the minimum 1% speed in the last drag direction, and if there was none the
			// previous target stays.
			if (!(scrollingSpeed.x < -Screen.width * 0.01f) && !(scrollingSpeed.x > Screen.width * 0.01f)) {
				if (scrollingSpeed.x == 0) {

					if (scrollingDirection.x > 0)
						scrollingSpeed.x = Screen.width * 0.01f;
					else if (scrollingDirection.x < 0)
						scrollingSpeed.x = -Screen.width * 0.01f;
					scrollingDirection.x = 0;
				}
				if (scrollingSpeed.x > 0) {
					// Integer truncation rounds toward zero, so with a 350 slot and x = -500 a
					// positive speed targets -350 and a negative one targets -700, always a slot
					// ahead in the direction of travel.
					nearTargetX = (int)((int)(((int)transform.position.x) / (Screen.width * 0.35f)) * (Screen.width * 0.35f));
				} else if (scrollingSpeed.x < 0) {
					nearTargetX = (int)(((int)(((int)transform.position.x) / (Screen.width * 0.35f)) - 1) * (Screen.width * 0.35f));

				}

				// State 2 turns off the free movement below and hands the strip to the snapping
				// block.
				isTouched = 2;
			}




			// Vertical speed decays and is zeroed inside ±0.1; it only moves the strip if vertical
			// is set, which it is not by default.
			if (scrollingSpeed.y != 0)
				scrollingSpeed.y *= 0.95f;

			if (scrollingSpeed.y >= -0.1f && scrollingSpeed.y <= 0.1f)
				scrollingSpeed.y = 0;


			// Past the first slot on release: spring back to x = 0 with an overshooting ease.
			if (transform.position.x > 0) {

				scrollingSpeed.x = 0.1f;

				iTween.MoveTo (gameObject, iTween.Hash (
					"position", new Vector3 (0, transform.position.y, transform.position.z),
					"time", 0.5f,  
					"easetype", iTween.EaseType.easeOutBack,
					"oncomplete", "zeroSpeed",
					"oncompletetarget", gameObject
				)
				);
			}
			// Past the last card's slot: spring back to that slot the same way.
			if (transform.position.x < -(Screen.width * 0.35f) * (imagesArray.Length - 1)) {
				scrollingSpeed.x = 0.1f;
				print ("low");
				iTween.MoveTo (gameObject, iTween.Hash (
					"position", new Vector3 (-(Screen.width * 0.35f) * (imagesArray.Length - 1), transform.position.y, transform.position.z),
					"time", 0.5f,  
					"easetype", iTween.EaseType.easeOutBack,
					"oncomplete", "zeroSpeed",
					"oncompletetarget", gameObject
				)
				);
			}
		}

		// Dragging beyond either end cuts the speed to one eighth, so the strip resists
		// overscroll.
		if (isTouched == 1) {
			if (transform.position.x > 0 || transform.position.x < -(Screen.width * 0.34f) * (imagesArray.Length - 1))
				scrollingSpeed.x = scrollingSpeed.x * 0.125f;
		}

		// Free movement; with the defaults only x changes.
		if (isTouched != 2)
			transform.position = new Vector3 (transform.position.x + (!horizontal ? 0 : scrollingSpeed.x), transform.position.y + (!vertical ? 0 : scrollingSpeed.y), transform.position.z);

		//snapping part
		if (isTouched == 2) {

			// Step toward the target by the current speed, and on passing it clamp to the target
			// and zero the speed so rescaling stops; isTouched stays 2 until the next press.
			if (transform.position.x < nearTargetX) {
				float x = transform.position.x + scrollingSpeed.x;
				transform.position = new Vector3 (x, transform.position.y, transform.position.z);
				if (transform.position.x > nearTargetX) {
					transform.position = new Vector3 (nearTargetX, transform.position.y, transform.position.z);
					scrollingSpeed.x = 0;
				}
			}
			if (transform.position.x > nearTargetX) {
				float x = transform.position.x + scrollingSpeed.x;
				transform.position = new Vector3 (x, transform.position.y, transform.position.z);
				if (transform.position.x < nearTargetX) {
					transform.position = new Vector3 (nearTargetX, transform.position.y, transform.position.z);
					scrollingSpeed.x = 0;
				}
			}

		}
	}
}

/*
 * Builds a side-scrolling level-select carousel and turns touches on it into scrolling, snapping
 * and level loading. Awake picks the PlayerPrefs key prefixes and the level count for the current
 * game mode. Start uses them to build one tile per level, with a star or lock overlay, a best-time
 * label and a name label, and places the strip on the last level played. Each frame, Update
 * rescales tiles by their distance from the screen centre and runs manageScrolling.
 * manageScrolling tracks drag speed, decays it, snaps to a slot, bounces back at the ends, and
 * handles taps that load a level or raise an alert.
 */
using UnityEngine;
using UnityEngine.UI;

public class AkLevelScroll : MonoBehaviour
{
	/// <summary>
	/// Reference size of one screen; each tile is half of it, so tiles are spaced
	/// baseScreenSize.x/2 apart inside this RectTransform.
	/// </summary>
	public Vector2 baseScreenSize;
	bool vertical;
	bool horizontal = true;

	public Text selectLevelLabel;

	public Texture[] levelTextures;
	public Texture starTextureEmpty;
	public Texture starTexture_1;
	public Texture starTexture_2;
	public Texture starTexture_3;
	public Texture lockTexture;
	public Texture greyOutTexture;
	public Font font;
	Texture[] starTextures;

	RectTransform[] imagesArray;
	RectTransform rectTransform;
	int highestUnlocked=0;

	/// <summary>
	/// Touch state: 0 after release while the strip coasts, 1 while held and dragging, 2 while
	/// gliding onto nearTargetX.
	/// </summary>
	int isTouched=0;
	/// <summary>
	/// Snap target x, always a whole multiple of Screen.width/2, computed once when coasting speed
	/// falls into the slow band.
	/// </summary>
	int nearTargetX=0;
	Vector2 scrollingSpeed;
	Vector2 scrollingDirection;
	Vector2 currentPoint,previousPoint,startPoint;

	/// <summary>
	/// The static str_* fields hold whichever prefix set Awake chose. Start, manageScrolling and
	/// UnlockLevel build every PlayerPrefs key and scene name from them.
	/// </summary>
	private static string str_mission;
	private static string str_star;
	private static  string str_bestTime;
	private static string str_selectedLevel;
	private static string str_LevelName;
	private string str_dbVsAtv_mission="Mission-";
	private string str_dbVsAtv_star="stars_";
	private string str_dbVsAtv_bestTime="bestTime_";
	private string str_dbVsAtv_selectedLevel="SelectedLevel";
	private string str_dbVsAtv_LevelName="level_";

	private static string str_rf_mission="RFMission-";
	private string str_rf_star="RFstars_";
	private string str_rf_bestTime="RFbestTime_";
	private string str_rf_selectedLevel="RFSelectedLevel";
	private string str_rf_LevelName="RoadFight_";

	public Transform watchVideoButton;

	private Rect rect;

	private float posDx;

	private RewardVideoButton[] watchVideoButtons;

	private Color _color;

	private string[] str_level_name;
	private string[] str_level_nameCount;

	private int lastLevelPlayed = 0;

	private int totalLevels = 0;

	void Awake () 
	{
		if (Monitor.gameType == Monitor.GameType.racing) {
			str_mission = str_dbVsAtv_mission;
			str_star = str_dbVsAtv_star;
			str_bestTime = str_dbVsAtv_bestTime;
			str_selectedLevel = str_dbVsAtv_selectedLevel;
			str_LevelName = str_dbVsAtv_LevelName;
			selectLevelLabel.text = "Racing Mode";
			totalLevels = levelTextures.Length;
			JCBridge.strLastLevelPlayed = JCBridge.strLastLevelPlayedRacing;
		} else {
			str_mission = str_rf_mission;
			str_star = str_rf_star;
			str_bestTime = str_rf_bestTime;
			str_selectedLevel = str_rf_selectedLevel;
			str_LevelName = str_rf_LevelName;
			selectLevelLabel.text = "Fight Mode";
			JCBridge.strLastLevelPlayed = JCBridge.strLastLevelPlayedRoadFight;
			totalLevels = 20;
		}

		// Per-level name and suffix used only for racing labels, indexed by level number minus
		// one, so they need an entry for each racing tile.
		str_level_name = new string[]{"Five Player Race","One On One","Knock Out Race","Nitro Boost","Time Trail","Obstacle Jump Race",
									  "Knock Out Race","Five Player Race","One On One","Obstacle Jump Race","Time Trail","One On One",
									  "Knock Out Race","Time Trail","One On One","Five Player Race","One On One","Five Player Race",
									  "Obstacle Jump Race","Nitro Boost","Time Trail","Obstacle Jump Race","Knock Out Race","One On One",
									  "Five Player Race","One On One","Time Trail","Obstacle Jump Race","Five Player Race","Time Trail"};

		str_level_nameCount = new string[]{"01","01","01","01","01","01",
										   "02","02","02","02","02",
										   "03","03","03",
										   "04",
										   "03",
										   "05",
										   "04",
										   "03",
										   "02",
										   "04",
										   "04",
										   "04",
										   "06",
										   "05",
										   "07",
										   "05",
										   "05",
										   "06",
										   "06"};

	

	}



	void Start () 
	{

		Application.targetFrameRate = 60;


		// Index equals the saved star count, so a stored value of 0 to 3 picks the matching
		// overlay directly.
		starTextures = new Texture[4];
		starTextures [0] = starTextureEmpty;
		starTextures [1] = starTexture_1;
		starTextures [2] = starTexture_2;
		starTextures [3] = starTexture_3;

		// Defaults to level 1 when nothing is saved, which puts the strip at x = 0.
		lastLevelPlayed = PlayerPrefs.GetInt (JCBridge.strLastLevelPlayed, 1);

		// First-run setup: writes zero for every level's mission, star and best-time keys under
		// both the current prefixes and the RF prefixes, then unlocks level 1 in both modes.
		if (PlayerPrefs.GetInt ("Mission-1", 0) == 0) {
			for (var a = 0; a < levelTextures.Length; a++) {
				PlayerPrefs.SetInt (str_mission + (a + 1), 0);
				PlayerPrefs.SetInt (str_star + (a + 1), 0);
				PlayerPrefs.SetInt (str_bestTime + (a + 1), 0);
				PlayerPrefs.SetInt (str_rf_mission + (a + 1), 0);
				PlayerPrefs.SetInt (str_rf_star + (a + 1), 0);
				PlayerPrefs.SetInt (str_rf_bestTime + (a + 1), 0);
			}
			PlayerPrefs.SetInt ("RFMission-1", 1);
			PlayerPrefs.SetInt ("Mission-1", 1);
		}



		rectTransform = GetComponent<RectTransform>();
		// Width leaves half a slot of margin. Example: baseScreenSize.x = 1280 and 20 levels give
		// 20*640+640 = 13440.
		rectTransform.sizeDelta = new Vector2(totalLevels*(baseScreenSize.x/2)+(baseScreenSize.x/2),rectTransform.sizeDelta.y);

		imagesArray = new RectTransform[totalLevels];
		for(var i = 0; i < totalLevels; i++)
		{
			GameObject newImage = new GameObject (str_LevelName + (i + 1));
			newImage.transform.parent =transform;
			RawImage rImage = newImage.AddComponent<RawImage>();
			rImage.texture = levelTextures[i];

			RectTransform rectObj = newImage.GetComponent<RectTransform>();
			// Tile i sits at left edge plus one slot plus i slots. With the numbers above, tile 0
			// is at -6720+640 = -6080 and each later tile is 640 further right.
			rectObj.anchoredPosition = new Vector3(-rectTransform.sizeDelta.x/2+(baseScreenSize.x/2)+(i*(baseScreenSize.x/2)),0,0);
			rectObj.sizeDelta = new Vector2(baseScreenSize.x/2,baseScreenSize.y/2);
			rectObj.localScale = new Vector3(1,1,1);
			imagesArray[i] = rectObj;

			// First child (GetChild(0)) is the overlay that shows stars for unlocked levels and
			// the lock otherwise. UnlockLevel depends on this child order.
			GameObject selectiveImage = new GameObject (str_LevelName + (i + 1));
			selectiveImage.transform.parent =newImage.transform;
			RawImage rImageSelect = selectiveImage.AddComponent<RawImage>();

			RectTransform rectObjSelect = selectiveImage.GetComponent<RectTransform>();
			rectObjSelect.anchoredPosition = new Vector3(0,0,0);
			rectObjSelect.sizeDelta = new Vector2(baseScreenSize.x/2,baseScreenSize.y/2);
			rectObjSelect.localScale = new Vector3(1,1,1);

			if(PlayerPrefs.GetInt(str_mission+(i+1))==1)
			{
				rImageSelect.texture = starTextures [PlayerPrefs.GetInt (str_star + (i + 1))];
				// Levels are visited in order, so this ends as the highest unlocked level number,
				// which the locked-tap message test uses.
				highestUnlocked=i+1;
			}
			else
			{
				rImageSelect.texture = lockTexture;
			}

			// Second child (GetChild(1)) is the score label that UnlockLevel rewrites.
			GameObject scoreTextGO = new GameObject ("ScoreLabel_" + (i + 1) );
			scoreTextGO.transform.parent = newImage.transform;
			Text scoreLabel = scoreTextGO.AddComponent<Text> ();

			if(PlayerPrefs.GetInt(str_mission+(i+1))==1)
			{
				int totalMillisecs = PlayerPrefs.GetInt(str_bestTime+(i+1));
				// The stored value divided by 100 gives seconds, so it counts hundredths. Example:
				// 6543 gives 65 s, formatted as 01:05:43.
				int totalSecs = totalMillisecs/100;

				
				string minuteString =  string.Empty + totalSecs / 60;
				string secondString =  string.Empty + totalSecs % 60;
				string millisecString =  string.Empty + totalMillisecs % 100;
				
				if(int.Parse(minuteString) < 10)
					minuteString = "0" + minuteString;
				
				if(int.Parse(secondString) < 10)
					secondString = "0" + secondString;
				
				if(int.Parse(millisecString) < 10)
					millisecString = "0" + millisecString;

				scoreLabel.text = "Best Time: " + minuteString + ":" + secondString + ":"+ millisecString;


			}
			else
			{
				scoreLabel.text = "Locked.";
			}

			scoreLabel.font = font;
			scoreLabel.alignment = TextAnchor.LowerCenter;
			scoreLabel.color = Color.white;
			scoreLabel.fontSize = 26;

			RectTransform scoreRect = scoreTextGO.GetComponent<RectTransform>();
			scoreRect.anchoredPosition = new Vector3(0,rectObj.sizeDelta.y*0.15f,0);
			scoreRect.sizeDelta = new Vector2(baseScreenSize.x/2,baseScreenSize.y/2);
			scoreRect.localScale = new Vector3(1,1,1);


			GameObject levelTextGO = new GameObject ("ScoreLabel_" + (i + 1) );
			levelTextGO.transform.parent = newImage.transform;
			Text levelLabel = levelTextGO.AddComponent<Text> ();



			levelLabel.font = font;
			levelLabel.alignment = TextAnchor.LowerCenter;
			levelLabel.color = Color.white;
			levelLabel.fontSize = 26;
			
			RectTransform levelRect = levelTextGO.GetComponent<RectTransform>();
			
			levelRect.anchoredPosition = new Vector3(0,-3,0);
			levelRect.sizeDelta = new Vector2(baseScreenSize.x/2,baseScreenSize.y/2);
			levelRect.localScale = new Vector3(1,1,1);
			if (Monitor.gameType == Monitor.GameType.racing) {
				levelRect.anchoredPosition = new Vector3(-10,-3,0);
				levelLabel.text = str_level_name[i] + "-" + str_level_nameCount[i];
			} else {
				levelRect.anchoredPosition = new Vector3(0,-3,0);
				levelLabel.text = "Level "+(i+1);
			}

		}
	

		// Each level step moves the strip by half a screen, so last level 3 starts the strip at x
		// = -Screen.width.
		transform.position = new Vector3(-(Screen.width*0.5f*(lastLevelPlayed-1)),transform.position.y,transform.position.z);

		manageImagesScale();
	}
	



	void Update()
	{
		// Any non-zero alert status freezes scrolling and taps, for example while the locked-level
		// message or the loading screen is up.
		if (Monitor.alertStatus != 0)
			return;

		// Tiles are rescaled only while x-speed is non-zero. Tweens set speed to 0.1 for this
		// reason and zero it in zeroSpeed when done.
		if (scrollingSpeed.x != 0)
			manageImagesScale ();
		manageScrolling ();

	}

	void manageImagesScale()
	{
		
		for (var i=0; i<imagesArray.Length; i++)
		{
			// Scale falls linearly with horizontal distance from the screen centre and is clamped
			// at 0.5. Example: width 1000 and a tile at x = 800 give 1-300/950 ≈ 0.68.
			float dx = (Screen.width * 0.5f) - imagesArray [i].transform.position.x;
			if(dx<0)
				dx*=-1;

			float PercentDistance = 1-(dx / (Screen.width*0.95f));

			if(PercentDistance<0.5f)
				PercentDistance = 0.5f;

			imagesArray[i].transform.localScale = new Vector3(1,1,1)*PercentDistance;


		}
		
	}

	/// <summary>
	/// iTween oncomplete callback; clearing speed stops the per-frame rescaling once a tween lands.
	/// </summary>
	void zeroSpeed()
	{
		scrollingSpeed.x = 0;
	}

	void manageScrolling()
	{
		//***************************************************************** GET SCROLLING SPEED
		if (Input.GetButtonDown("Fire1"))
		{
			// Start, previous and current points all begin at the press position; the release code
			// compares current with start to tell a tap from a drag.
			isTouched = 1;
			currentPoint = Input.mousePosition;
			previousPoint = Input.mousePosition;
			startPoint = Input.mousePosition;

			for (var i=0; i<imagesArray.Length; i++)
			{
				// Hit box is centred on the tile's world position, with a size of half the base
				// screen scaled by the tile and parent scales.
				rect = new Rect((imagesArray[i].transform.position.x-(imagesArray[i].transform.localScale.x*imagesArray[i].transform.parent.localScale.x*(baseScreenSize.x/4))), (imagesArray[i].transform.position.y-(imagesArray[i].transform.localScale.y*imagesArray[i].transform.parent.localScale.y*(baseScreenSize.y/4))), (imagesArray[i].transform.localScale.x*imagesArray[i].transform.parent.localScale.x*(baseScreenSize.x/2)), (imagesArray[i].transform.localScale.x*imagesArray[i].transform.parent.localScale.y*(baseScreenSize.y/2)));

				if (rect.Contains (currentPoint))
				{
					float dx = imagesArray [i].transform.position.x - (Screen.width / 2);
					if (dx < 0)
						dx *= -1;

					// Only the tile within 20 px of the centre reacts, shrinking to 90% as press
					// feedback; release restores scale 1.
					if (dx <= 20)
					{
						imagesArray [i].transform.localScale *= 0.9f;
					} 
				}

				
			}
		}
		
		if (Input.GetButtonUp("Fire1"))
		{
			isTouched = 0;			

			// currentPoint is refreshed every frame while held, so a point equal to the press point
			// means the pointer did not move and this counts as a tap, not a swipe.
			if(currentPoint==startPoint)
			{
				for (var i=0; i<imagesArray.Length; i++)
				{
					rect = new Rect((imagesArray[i].transform.position.x-(imagesArray[i].transform.localScale.x*imagesArray[i].transform.parent.localScale.x*(baseScreenSize.x/4))), (imagesArray[i].transform.position.y-(imagesArray[i].transform.localScale.y*imagesArray[i].transform.parent.localScale.y*(baseScreenSize.y/4))), (imagesArray[i].transform.localScale.x*imagesArray[i].transform.parent.localScale.x*(baseScreenSize.x/2)), (imagesArray[i].transform.localScale.x*imagesArray[i].transform.parent.localScale.y*(baseScreenSize.y/2)));
					
					if (rect.Contains (currentPoint))
					{
						posDx = imagesArray [i].transform.position.x - (Screen.width / 2);
						if (posDx < 0)
							posDx *= -1;

						if (posDx <= 20)
						{
							imagesArray [i].transform.localScale = new Vector3 (1, 1, 1);
							if (PlayerPrefs.GetInt (str_mission + (i + 1)) == 0) {
								// Locked levels up to two beyond the highest unlocked get the
								// "complete previous" message, later ones the "unrevealed" one.
								// Example: highestUnlocked 3 gives the first message for levels 4
								// and 5 and the second from 6 on.
								if ((i + 1) <= highestUnlocked + 2) {
									Monitor.responseHeading = ConstantStrings.LEVEL_LOCKED;
									Monitor.responseDescription = ConstantStrings.COMPLETE_PREVIOUS;
									

								} else {
									Monitor.responseHeading = ConstantStrings.STAGE_UNREVEALED;
									Monitor.responseDescription = ConstantStrings.UNLOCK_PREVIOUS;

								}
								scrollingDirection.x = 0;

								// Setting a non-zero status makes Update return early, so the
								// carousel stops until that status is cleared.
								Monitor.alertStatus = 4;
							} else {
								Monitor.alertStatus = 1; //when loading level
								Monitor.delegateObject.activateLoading ();
								PlayerPrefs.SetInt ("SelectedLevel", (i + 1));
								Constant_Init.LevelSelection = i+1;
								Debug.Log ("i = " + i + " Level" + PlayerPrefs.GetInt ("SelectedLevel", (i + 1)));
								Application.LoadLevel (str_LevelName + (i + 1));
							}

						}
					}
				}

				// Edge taps outside the bottom 15% of the screen page the strip by one slot, but
				// only when it rests exactly on a slot boundary. A tap in the right fifth moves
				// toward later levels and a tap in the left fifth toward earlier ones, each
				// stopped at its end.
				if(Input.mousePosition.y>Screen.height*0.15f)
				{
					if((int)transform.position.x%(Screen.width/2)==0)
					{
						if(currentPoint.x>Screen.width*0.8f)
						{
							if(transform.position.x>-(Screen.width*0.5f*(imagesArray.Length-1)))
							{
								scrollingSpeed.x = 0.1f;
								
								iTween.Stop(gameObject);
								iTween.MoveTo(gameObject, iTween.Hash("position",new Vector3(transform.position.x-(Screen.width*0.5f),transform.position.y,transform.position.z),"time",0.4f,"easetype", iTween.EaseType.easeOutSine,"oncomplete", "zeroSpeed", "oncompletetarget", gameObject));
								
								
							}
						}
						if(currentPoint.x<Screen.width*0.2f)
						{
							if((int)transform.position.x<0)
							{
								scrollingSpeed.x = 0.1f;
								iTween.Stop(gameObject);
								iTween.MoveTo(gameObject, iTween.Hash("position",new Vector3(transform.position.x+(Screen.width*0.5f),transform.position.y,transform.position.z),"time",0.4f,"easetype", iTween.EaseType.easeOutSine,"oncomplete", "zeroSpeed", "oncompletetarget", gameObject));
							}
						}
					}
				}
			}

			
		}
		
		
		
		if(isTouched==1)
		{
			currentPoint = Input.mousePosition;
			
			// Per-frame pointer delta, doubled on x, becomes the strip's velocity. Its sign is
			// kept in scrollingDirection for use at release.
			scrollingSpeed.x = (currentPoint.x-previousPoint.x)*2;
			scrollingSpeed.y = (currentPoint.y-previousPoint.y);
			
			
			if(scrollingSpeed.x>0)
			{
				scrollingDirection.x = 1;
			}
			if(scrollingSpeed.x<0)
			{
				scrollingDirection.x = -1;
			}
			
			previousPoint = Input.mousePosition;
		}
		
		if (scrollingSpeed.x != 0)
		{
			// Friction of 5% per frame applies only while speed is outside ±1% of screen width;
			// inside that band the speed stays constant for the snap glide.
			if(!(scrollingSpeed.x>=-Screen.width*0.01f && scrollingSpeed.x<=Screen.width*0.01f))
			{
				scrollingSpeed.x *= 0.95f;
			}
		}
		
		if(isTouched==0)
		{
			if(scrollingSpeed.x>=-Screen.width*0.01f && scrollingSpeed.x<=Screen.width*0.01f)
			{
				// A release with no motion on the last frame leaves speed at 0, so a minimum speed
				// in the last drag direction is substituted so that the snap can still move.
				if(scrollingSpeed.x==0)
				{
					if(scrollingDirection.x>0)
					{
						scrollingSpeed.x = Screen.width*0.01f;
					}
					else if(scrollingDirection.x<0)
					{
						scrollingSpeed.x = -Screen.width*0.01f;
					}
					scrollingDirection.x = 0;
				}
				

				
				
				if(scrollingSpeed.x>0)
				{
					// Integer division truncates toward zero, so with x ≤ 0 a positive speed picks
					// the slot to the right. Example: half width 500 and x = -1230 give -1000; a
					// negative speed gives (-2-1)*500 = -1500.
					nearTargetX = ((int)transform.position.x/(Screen.width/2))*(Screen.width/2);
				}
				else if(scrollingSpeed.x<0)
				{
					nearTargetX = (((int)transform.position.x/(Screen.width/2))-1)*(Screen.width/2);
				}
				
				
				isTouched = 2;
				
			}

			if (scrollingSpeed.y != 0)
			{
					scrollingSpeed.y *= 0.95f;
				
			}
			if(scrollingSpeed.y>=-0.1f && scrollingSpeed.y<=0.1f)
			{
					scrollingSpeed.y = 0;
			}
			
			
			
			// Past either end after release, the strip tweens back with an overshooting ease. The
			// small speed keeps tile rescaling active during the tween.
			if(transform.position.x>0)
			{
				scrollingSpeed.x = 0.1f;
				
				
				iTween.MoveTo(gameObject, iTween.Hash("position",new Vector3(0,transform.position.y,transform.position.z),"time",0.5,"easetype", iTween.EaseType.easeOutBack, "oncomplete", "zeroSpeed","oncompletetarget", gameObject));
				
			}
			if(transform.position.x<-(Screen.width*0.5f*(imagesArray.Length-1)))
			{
				scrollingSpeed.x = 0.1f;
				
				iTween.MoveTo(gameObject, iTween.Hash("position",new Vector3(-(Screen.width*0.5f*(imagesArray.Length-1)),transform.position.y,transform.position.z),"time",0.5,"easetype", iTween.EaseType.easeOutBack, "oncomplete", "zeroSpeed","oncompletetarget", gameObject));
				
				
			}
		}
		
		if(isTouched==1)
		{
			if(transform.position.x>0 || transform.position.x<-(Screen.width*0.5f*(imagesArray.Length-1)))
			{
				// Dragging past an end keeps only one eighth of the delta, which gives resistance.
				scrollingSpeed.x*=0.125f;
			}
		}


			
		if(isTouched!=2)
		{
			// Free movement applies in states 0 and 1; vertical is false by default, so y-speed
			// never moves the strip.
			transform.position = new Vector3(transform.position.x+((horizontal==true)?scrollingSpeed.x:0),transform.position.y+((vertical==true)?scrollingSpeed.y:0),transform.position.z);
		}
		
		if(isTouched==2)
		{

			// The strip steps toward the target at the current speed and is clamped on overshoot,
			// with x-speed zeroed. isTouched stays 2 until the next press.
			if(transform.position.x<nearTargetX)
			{
				transform.position = new Vector3(transform.position.x+scrollingSpeed.x,transform.position.y,transform.position.z);
				
				if(transform.position.x>nearTargetX)
				{
					transform.position = new Vector3(nearTargetX,transform.position.y,transform.position.z);
					scrollingSpeed = new Vector2(0,scrollingSpeed.y);
				}
			}
			if(transform.position.x>nearTargetX)
			{
				transform.position = new Vector3(transform.position.x+scrollingSpeed.x,transform.position.y,transform.position.z);
				
				if(transform.position.x<nearTargetX)
				{
					transform.position = new Vector3(nearTargetX,transform.position.y,transform.position.z);
					scrollingSpeed = new Vector2(0,scrollingSpeed.y);
				}
				
			}


		}

		// Flag 1 signals a reward-video unlock. Setting it to 2 afterwards makes the unlock run
		// once.
		if (RewardVideoButton.unlockFlag == 1) {


			UnlockLevel();

			print("Level Unlock");

			RewardVideoButton.unlockFlag = 2;
		}
	}

	/// <summary>
	/// requestButtonNumber is one-based. The tile's child 0 gets the star overlay for the saved
	/// star count and child 1 gets a zero best time, relying on Start's child order.
	/// </summary>
	void UnlockLevel()
	{
		imagesArray [RewardVideoButton.requestButtonNumber-1].GetComponent<RawImage> ().texture = levelTextures [RewardVideoButton.requestButtonNumber-1];

		imagesArray [RewardVideoButton.requestButtonNumber - 1].GetChild (0).GetComponent<RawImage> ().texture = starTextures [PlayerPrefs.GetInt (str_star + RewardVideoButton.requestButtonNumber)];

		highestUnlocked = RewardVideoButton.requestButtonNumber;

		Text scoreLabel =imagesArray [RewardVideoButton.requestButtonNumber - 1].GetChild (1).GetComponent<Text> ();
			
			
		scoreLabel.text = "Best Time: 00:00:00";
	}

	public void VideoButtonHandler()
	{

		for (var i = 0; i < watchVideoButtons.Length; i++) {
			
				

		}

	}
	
	
	

}

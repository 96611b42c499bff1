/*
 * Builds a horizontal level-select strip of UI images from levelTextures, each with a star or lock
 * overlay, a best-time label and a reward-video button, reading and seeding progress in
 * PlayerPrefs. Start creates the children half a base-screen width apart and shifts the strip so
 * the stored selected level is centred. Update drives drag scrolling with a decaying speed, snaps
 * to stops every half screen width, and scales each image by its distance from screen centre. A
 * tap on the centred unlocked image loads its scene, and taps near the screen edges step one slot
 * through iTween, whose oncomplete calls zeroSpeed. Update does nothing while Monitor.alertStatus
 * is nonzero, and it polls RewardVideoButton.unlockFlag to refresh a level unlocked by video.
 */
using UnityEngine;
using UnityEngine.UI;

public class AkLevelScroll1 : MonoBehaviour {
	
	public Vector2 baseScreenSize;
	public Text selectLevelLabel;
	public Texture [] levelTextures;
	public Texture starTextureEmpty;
	public Texture starTexture_1;
	public Texture starTexture_2;
	public Texture starTexture_3;
	public Texture lockTexture;
	public Texture greyOutTexture;
	public Font font;
	
	/// <summary>
	/// With vertical false and horizontal true, the free move in manageScrolling applies only the x
	/// speed.
	/// </summary>
	bool vertical = false;
	bool horizontal = true;
	Texture [] starTextures;
	RectTransform [] imagesArray;
	RectTransform rectTransform;
	int highestUnlocked;
	/// <summary>
	/// 0 means released, 1 means held and 2 means snapping toward nearTargetX.
	/// </summary>
	int isTouched = 0;
	/// <summary>
	/// Snap target, a multiple of Screen.width/2 chosen in manageScrolling once the speed is small
	/// after release.
	/// </summary>
	int nearTargetX;
	/// <summary>
	/// Per-frame pixel offset. A nonzero x also makes Update rescale the images, so iTween moves
	/// set it to 0.1 and zeroSpeed clears it when they finish.
	/// </summary>
	Vector2 scrollingSpeed;
	Vector2 scrollingDirection;
	Vector2 currentPoint;
	Vector2 previousPoint;
	Vector2 startPoint;
	public Transform watchVideoButton;
	Rect rect;
	float posDx;
	RewardVideoButton [] watchVideoButtons;
	// Use this for initialization
	void Start () {
		Application.targetFrameRate = 60;
		
		// The index equals the star count, so each stars_N value must lie in 0..3.
		starTextures=new Texture[4];
		// Start indexes this by level, so levelTextures can hold at most 30 entries.
		watchVideoButtons = new RewardVideoButton[30];
		starTextures[0]=starTextureEmpty;
		starTextures[1]=starTexture_1;
		starTextures[2]=starTexture_2;
		starTextures[3]=starTexture_3;
		
		selectLevelLabel.text = ConstantStrings.SelectArea;
		
		// A Mission-N value of 1 marks level N unlocked. When level 1 is not yet unlocked,
		// progress is reset for every level and only level 1 is unlocked.
		if(PlayerPrefs.GetInt("Mission-1", 0)==0)
		{
			for(int i=0;i<levelTextures.Length;i++)
			{
				PlayerPrefs.SetInt("Mission-"+(i+1),0);
				PlayerPrefs.SetInt("stars_"+(i+1),0);
				PlayerPrefs.SetInt("bestTime_"+(i+1),0);
				PlayerPrefs.SetInt("SelectedLevel",1);
			}
			PlayerPrefs.SetInt("Mission-1",1);
		}
		
		rectTransform=this.GetComponent<RectTransform>();
		// The width is one half-width slot per level plus one more half. For example, a base width
		// of 800 with 5 levels gives 5*400+400=2400.
		rectTransform.sizeDelta = new Vector2(levelTextures.Length * baseScreenSize.x/2 + baseScreenSize.x/2, rectTransform.sizeDelta.y);
		imagesArray=new RectTransform[levelTextures.Length];
		for(int i=0;i<levelTextures.Length;i++)
		{
			GameObject imageObject=new GameObject("Level_"+(i+1));
			
			imageObject.transform.parent=this.transform;
			
			RawImage tmpImage=imageObject.AddComponent<RawImage>();
			tmpImage.texture=levelTextures[i];
			RectTransform tmpRectTransform=imageObject.GetComponent<RectTransform>();
			// Slots start half a base width in from the left edge. With a width of 2400, level 1
			// sits at -1200+400=-800, level 2 at -400, and so on.
			tmpRectTransform.anchoredPosition=new Vector3(-rectTransform.sizeDelta.x/2+baseScreenSize.x/2f+i*baseScreenSize.x/2,0,0);
			tmpRectTransform.sizeDelta=new Vector2(baseScreenSize.x/2,baseScreenSize.y/2);
			tmpRectTransform.localScale=new Vector3(1,1,1);
			
			imagesArray[i]=tmpRectTransform;
			
			// The overlay is child 0 and the label is child 1 of each image, and UnlockLevel
			// reaches them by these indices.
			GameObject starObject=new GameObject("Level_"+(i+1));
			
			starObject.transform.parent=imageObject.transform;
			
			RawImage tmpStarImage= starObject.AddComponent<RawImage>();
			
			RectTransform tmpStarRectTransform=starObject.GetComponent<RectTransform>();
			tmpStarRectTransform.anchoredPosition=new Vector3(0,0,0);
			tmpStarRectTransform.sizeDelta=new Vector2(baseScreenSize.x/2,baseScreenSize.y/2);
			tmpStarRectTransform.localScale=new Vector3(1,1,1);
			
			// The loop runs in ascending order, so highestUnlocked ends as the highest unlocked
			// level number.
			if(PlayerPrefs.GetInt("Mission-"+(i+1))==1) {
				tmpStarImage.texture=starTextures[PlayerPrefs.GetInt("stars_"+(i+1))];
				highestUnlocked=i+1;
			}
			else
				tmpStarImage.texture=lockTexture;
			
			//Label
			GameObject labelObject=new GameObject("ScoreLabel_"+(i+1));
			
			labelObject.transform.parent=imageObject.transform;

			Text tmpLabel= labelObject.AddComponent<Text>();
			if(PlayerPrefs.GetInt("Mission-"+(i+1))==1){
				// The stored value splits into value/100 and value%100. For example 7545 gives
				// totalSecs 75 and is shown as 01:15:45.
				int tmpTime = PlayerPrefs.GetInt("bestTime_"+(i+1));
				int totalSecs = tmpTime/100;
				string mins= "" + totalSecs/60;
				string secs= "" + totalSecs%60;
				string monoSecs= "" + tmpTime%100;
				if(int.Parse(mins)<10)
					mins = "0" + mins;
				if(int.Parse(secs)<10)
					secs = "0" + secs;
				if(int.Parse(monoSecs)<10)
					monoSecs = "0" + monoSecs;
				tmpLabel.text="Best Time: "+mins+":"+secs+":"+monoSecs;
			}
			else
				tmpLabel.text="Locked.";

			tmpLabel.font=font;
			tmpLabel.alignment=TextAnchor.LowerCenter;
			tmpLabel.color=Color.white;
			tmpLabel.fontSize=26;
			
			RectTransform tmpLabelRectTransform=labelObject.GetComponent<RectTransform>();
			tmpLabelRectTransform.anchoredPosition=new Vector3(0,tmpRectTransform.sizeDelta.y*0.15f,0);
			tmpLabelRectTransform.sizeDelta=new Vector2(baseScreenSize.x/2,baseScreenSize.y/2);
			tmpLabelRectTransform.localScale=new Vector3(1,1,1);

			//Video Buttons:
			GameObject videoButtonObject = Instantiate (watchVideoButton.gameObject, Vector3.zero, Quaternion.identity) as GameObject;

			videoButtonObject.transform.SetParent (imageObject.transform);
			videoButtonObject.GetComponent<RectTransform>().localPosition = new Vector3(0,0, 0);
			videoButtonObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);

			watchVideoButtons[i]=videoButtonObject.GetComponent<RewardVideoButton>();//Array Of Buttons is an array[30]
			watchVideoButtons[i].buttonNumber = i+1;
			// Any level already unlocked is marked with isVideoWatched=1.
			if(PlayerPrefs.GetInt("Mission-"+(i+1))!=0)
			{
				
				//This level is unlocked. It should not have a Watch Video Button;
				watchVideoButtons[i].isVideoWatched=1;
			}


		}
		// Each level sits Screen.width*0.5 further left, which is the same step the scroll limits
		// and snaps use. For example, level 3 on a screen 1080 wide gives x=-1080.
		this.transform.position=new Vector3(-(Screen.width*0.5f*(PlayerPrefs.GetInt("SelectedLevel")-1)),this.transform.position.y,this.transform.position.z);
		// Scales are set once here because Update rescales only while the strip moves.
		manageImagesScale();
	}

	// Update is called once per frame
	void Update () {
		// Set to 1 when a level starts loading, which freezes all input and scrolling.
		if(Monitor.alertStatus!=0)
			return;
		if(scrollingSpeed.x!=0)
			manageImagesScale();
		manageScrolling();
	}
	
	void manageImagesScale(){
		for(int i=0;i<imagesArray.Length;i++)
		{
			// Scale falls linearly with horizontal distance from screen centre, with a floor of
			// 0.5. On a screen 1000 wide, an image at x=975 has dist 475 and scale 1-475/950=0.5.
			float dist=Screen.width/2f-imagesArray[i].position.x;
			if(dist<0)
				dist*=-1;
			float tmpScale=1-dist/(Screen.width*0.95f);
			if(tmpScale<0.5f)
				tmpScale=0.5f;
			imagesArray[i].localScale=new Vector3(1,1,1)*tmpScale;
		}
	}
	
	void zeroSpeed(){
		scrollingSpeed.x=0;
	}
	
	void manageScrolling(){
		
		// On press the three points are recorded, and a centred image under the pointer shrinks to
		// 0.9 as press feedback.
		if(Input.GetButtonDown("Fire1")){
			isTouched=1;
			
			currentPoint=Input.mousePosition;
			previousPoint=Input.mousePosition;
			startPoint=Input.mousePosition;

			//In this Loop We Will Scale the Levels .9
			for(int i=0;i<imagesArray.Length;i++)
			{
				// The hit rectangle is centred on the image, with a size of baseScreenSize/2 times
				// the image and parent scales. The height also uses the image's x scale.
				Rect clickRect=new Rect(imagesArray[i].position.x-imagesArray[i].localScale.x*imagesArray[i].parent.localScale.x*baseScreenSize.x/4,imagesArray[i].position.y-imagesArray[i].localScale.y*imagesArray[i].parent.localScale.y*baseScreenSize.y/4,imagesArray[i].localScale.x*imagesArray[i].parent.localScale.x*baseScreenSize.x/2,imagesArray[i].localScale.x*imagesArray[i].parent.localScale.y*baseScreenSize.y/2);
				if(clickRect.Contains(currentPoint))
				{
					
					float dist=imagesArray[i].position.x-Screen.width/2f;
					if(dist<0)
						dist*=-1;
					// An image within 20 pixels of screen centre counts as centred.
					if(dist<=20){
						
						imagesArray[i].localScale=imagesArray[i].localScale*.9f;
					}
				}
			}
			};
		//-------------------Fire1 UP-----------------//
		if(Input.GetButtonUp("Fire1")){
			//Not Touching The Screen Anymore
			isTouched=0;
			// The held branch updates currentPoint every frame, so a release counts as a tap only
			// when the pointer never moved since the press.
			if(currentPoint==startPoint){
				for(int i=0;i<imagesArray.Length;i++)
				{
					rect=new Rect(imagesArray[i].position.x-imagesArray[i].localScale.x*imagesArray[i].parent.localScale.x*baseScreenSize.x/4,imagesArray[i].position.y-imagesArray[i].localScale.y*imagesArray[i].parent.localScale.y*baseScreenSize.y/4,imagesArray[i].localScale.x*imagesArray[i].parent.localScale.x*baseScreenSize.x/2,imagesArray[i].localScale.x*imagesArray[i].parent.localScale.y*baseScreenSize.y/2);
					
					if(rect.Contains(currentPoint))
					{
						
						posDx=imagesArray[i].position.x-Screen.width/2f;
						if(posDx<0)
							posDx*=-1;
						if(posDx<=20){
							// Resets the 0.9 press scale.
							imagesArray[i].localScale=new Vector3(1,1,1);
							
							// Only unlocked levels load. alertStatus=1 stops Update while the
							// scene changes.
							if(PlayerPrefs.GetInt("Mission-"+(i+1))!=0)
							{
								Monitor.alertStatus=1;
								
								Monitor.delegateObject.activateLoading();//Shows the loading Image

								PlayerPrefs.SetInt("SelectedLevel",i+1);
								Constant_Init.LevelSelection = i+1;
								print("i = " + i + " Level" + PlayerPrefs.GetInt("SelectedLevel",i+1));
								Application.LoadLevel("level_"+(i+1));
							}
							
						}
					}
				}
				// Scrol function goes here   horizontal Scrolling
				if(Input.mousePosition.y>(Screen.height*0.15f))
				{
					// Edge taps act only when the strip rests exactly on a slot and the tap lies
					// above the bottom 15% of the screen.
					if((int)(this.transform.position.x)%(Screen.width/2)==0)
					{
						
						// A tap in the right 20% moves the strip one slot left unless it is
						// already on the last level.
						if(currentPoint.x>Screen.width*0.8f){
							if(this.transform.position.x>-(Screen.width*0.5f*(imagesArray.Length-1))){
								// A speed of 0.1 keeps manageImagesScale running during the tween,
								// and zeroSpeed clears it at the end.
								scrollingSpeed.x=0.1f;
								iTween.Stop(this.gameObject);
								iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(this.transform.position.x-Screen.width*0.5f,this.transform.position.y,this.transform.position.z),"time",0.4f,"easetype",iTween.EaseType.easeOutSine,"oncomplete","zeroSpeed","oncompletetarget",this.gameObject));
							}
						}
						else if(currentPoint.x<Screen.width*0.2f){
							// A tap in the left 20% moves the strip one slot right unless it is
							// already at the first level, x=0.
							if((int)(this.transform.position.x)<0){
								scrollingSpeed.x=0.1f;
								iTween.Stop(this.gameObject);
								iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(this.transform.position.x+Screen.width*0.5f,this.transform.position.y,this.transform.position.z),"time",0.4f,"easetype",iTween.EaseType.easeOutSine,"oncomplete","zeroSpeed","oncompletetarget",this.gameObject));
							}
						}
					}
				}
			}
			
			
		}
		
		
		//-------------------Fire1 Hold-----------------//
		
		if(isTouched==1){
			//Scroll Here
			currentPoint=Input.mousePosition;
			// The drag speed is twice the pointer's x movement per frame. scrollingDirection keeps
			// the sign of the last nonzero speed.
			scrollingSpeed.x=(currentPoint.x-previousPoint.x)*2;
			scrollingSpeed.y=(currentPoint.y-previousPoint.y);
			if(scrollingSpeed.x>0)
				scrollingDirection.x=1;
			if(scrollingSpeed.x<0)
				scrollingDirection.x=-1;
			
			previousPoint=Input.mousePosition;
		}
		
		// Above 1% of the screen width, the speed decays by 5% each frame.
		if(scrollingSpeed.x!=0)
			if(!(scrollingSpeed.x>=-Screen.width*0.01f && scrollingSpeed.x<=Screen.width*0.01f)) //Huge Speed
				scrollingSpeed.x*=0.95f;
		
		
		if(isTouched==0){
			// Once slow after release, a target is picked. A speed of exactly zero becomes plus or
			// minus 1% of the width from the last direction, so a stopped drag still snaps.
			if(scrollingSpeed.x>=-Screen.width*0.01f && scrollingSpeed.x<=Screen.width*0.01f){
				
				if(scrollingSpeed.x==0){
					if(scrollingDirection.x>0)
						scrollingSpeed.x=(Screen.width*0.01f);
					else if(scrollingDirection.x<0)
						scrollingSpeed.x=-(Screen.width*0.01f);
					scrollingDirection.x=0;
				}
				if(scrollingSpeed.x>0){
					// Integer division truncates toward zero. On a screen 1000 wide at x=-730, a
					// positive speed targets -500, while a negative speed targets one slot further
					// left at -1000.
					nearTargetX=((int)(this.transform.position.x)/(Screen.width/2))*(Screen.width/2);
				}
				else if(scrollingSpeed.x<0){
					nearTargetX=((((int)(this.transform.position.x)/(Screen.width/2))-1)*(Screen.width/2));
				}
				isTouched=2;
			}
			
			if(scrollingSpeed.y!=0)
				scrollingSpeed.y*=0.95f;
			if(scrollingSpeed.y>=-0.1f && scrollingSpeed.y<=0.1f)
				scrollingSpeed.y=0;
			
			// Past either end of the strip, easeOutBack returns it to the limit.
			if(this.transform.position.x>0)
			{scrollingSpeed.x=0.1f;
				iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(0,this.transform.position.y,this.transform.position.z),"time",0.5,"easetype",iTween.EaseType.easeOutBack,"oncomplete","zeroSpeed","oncompletetarget",this.gameObject));
			}
			if(this.transform.position.x<-(Screen.width*0.5f*(imagesArray.Length-1))){
				scrollingSpeed.x=0.1f;
				iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(-(Screen.width*0.5f*(imagesArray.Length-1)),this.transform.position.y,this.transform.position.z),"time",0.5,"easetype",iTween.EaseType.easeOutBack,"oncomplete","zeroSpeed","oncompletetarget",this.gameObject));
			}
			
		}
		if(isTouched==1){
			//Restrict if the limit has reached
			if(this.transform.position.x>0 || this.transform.position.x<-(Screen.width*0.5f*(imagesArray.Length-1))){
				// Past a limit while dragging, the speed is cut to an eighth, which acts as
				// resistance.
				scrollingSpeed.x=scrollingSpeed.x*0.125f;
			}
		}
		if(isTouched!=2)
			this.transform.position=new Vector3(this.transform.position.x+(horizontal?scrollingSpeed.x:0),this.transform.position.y+(vertical?scrollingSpeed.y:0),this.transform.position.z);
		
		if(isTouched==2){
			// The strip steps toward the target, is clamped on overshoot, and the x speed is
			// zeroed there.
			if(this.transform.position.x<nearTargetX){
				this.transform.position=new Vector3(this.transform.position.x+scrollingSpeed.x,this.transform.position.y,this.transform.position.z);
				if(this.transform.position.x>nearTargetX){
					this.transform.position=new Vector3(nearTargetX,this.transform.position.y,this.transform.position.z);
					scrollingSpeed=new Vector2(0,scrollingSpeed.y);
				}
			}
			if(this.transform.position.x>nearTargetX){
				this.transform.position=new Vector3(this.transform.position.x+scrollingSpeed.x,this.transform.position.y,this.transform.position.z);
				if(this.transform.position.x<nearTargetX){
					this.transform.position=new Vector3(nearTargetX,this.transform.position.y,this.transform.position.z);
					scrollingSpeed=new Vector2(0,scrollingSpeed.y);
					
				}
			}
		}


		//Unlock The Level Here.

		if(RewardVideoButton.unlockFlag==1)		// When Flag = 1 ,then unlock level
		{
			// The flag is set to 2 afterwards so the refresh runs only once per unlock.
			UnlockLevel();
			print("Level Unlock");
			RewardVideoButton.unlockFlag=2;
		}
	}


	void UnlockLevel(){ //Unlock the level here. by Video
		// requestButtonNumber is a 1-based level number. This sets the level image, the star
		// overlay from stars_N, and a zeroed best-time label on child 1.
		imagesArray[RewardVideoButton.requestButtonNumber-1].GetComponent<RawImage>().texture=levelTextures[RewardVideoButton.requestButtonNumber-1];
		imagesArray[RewardVideoButton.requestButtonNumber-1].GetChild(0).GetComponent<RawImage>().texture=starTextures[PlayerPrefs.GetInt("stars_" + RewardVideoButton.requestButtonNumber)];
		highestUnlocked=RewardVideoButton.requestButtonNumber;

		Text tmpL= imagesArray[RewardVideoButton.requestButtonNumber-1].GetChild(1).GetComponent<Text>();
		tmpL.text="Best Time: "+"00:00:00";

	}


	public void VideoButtonHandler () {
		for(int i=0;i<watchVideoButtons.Length;i++)
		{
		}
	}


	
}

/*
 * Runs the continue-after-crash flow, which spends life keys and offers key packs for purchase.
 * Update watches the game state, the reward-video and in-app results from JCBridge, and the static
 * status value. Status steps from showing the alert (1) to trying to continue (2 or 6) and to
 * requesting a purchase (4, then 5). A continue deducts keys, doubles the next cost and resets the
 * player, camera and timing flags. A shortfall instead turns the alert into a buy offer. Keys are
 * kept in PlayerPrefs under keysCount, so the balance survives restarts.
 */
using UnityEngine;
using System;

public class KeysManager : MonoBehaviour {
	
	public Transform keysAlert;
	public Transform keysHeart;
	public GUITexture keysButton;
	public Transform hideBg;
	
	private AKLabel alertLabel;
	private AKLabel keysCountLabel;
	private AKLabel keysRequiredLabel;
	
	public Transform labelPrefab;
	private int requiredKeys;
	
	public AutoCam autocamScript;
	public AnimationPlayingRF animationPlayingScript;
	public Transform player;
	public Transform maincamera;
	public CarUserControlRF carUserScript;
	public GUITexture endScreen;
	public GUITexture continueButton;
	public GUITexture buyButton;
	public EndGame endGameScript;
	 
	/// <summary>
	/// Is 1 while no RewindUnit has been added for the current hit; continueTheGame sets it back to
	/// 1.
	/// </summary>
	private int scriptFlag =1;
	/// <summary>
	/// While true, Update skips the continue screen and hides its UI.
	/// </summary>
	private bool flag;
	public Transform root;
	
	private int keysPack;
	
	/// <summary>
	/// Keys granted per pack. Slots 1 to 6 hold counts; slot 0 and slots 7 to 9 stay 0.
	/// </summary>
	private static int[] availablePacks;
	/// <summary>
	/// Prices in cents for packs 1 to 4; tryContinueTheGame divides by 100.0, so 199 shows as
	/// $1.99.
	/// </summary>
	private int[] packsPrices;
	
	/// <summary>
	/// It is public static, so other scripts can move the flow; see Update for what each value
	/// does.
	/// </summary>
	public static int status;
	
	void Awake(){
	}
	
	void Start () {
		
		// On first run only, keysFlag records that the starting balance of 5 keys was granted, so
		// later scenes don't grant it again.
		if(PlayerPrefs.GetInt("keysFlag",0)==0)
		{
			PlayerPrefs.SetInt("keysCount",5);
			PlayerPrefs.SetInt("keysFlag",1);
		}
		
		
		// Font size scales with screen width from 24 at 960 pixels: a width of 1920 gives 48, and
		// 62.4 for aspectFsize.
		float fsize =24*Screen.width/960f;
		float aspectFsize = fsize*1.3f;
		// Cost of the next continue; it doubles after each paid continue.
		requiredKeys = 1;
		availablePacks = new int[10];
		packsPrices = new int[10];
		availablePacks[1] = 25;
		availablePacks[2] = 75;
		availablePacks[3] = 135;
		availablePacks[4] = 240;
		availablePacks[5] = 175;
		availablePacks[6] = 270;
		
		packsPrices[1] = 99;
		packsPrices[2] = 199;
		packsPrices[3] = 299;
		packsPrices[4] = 399;
		buyButton.enabled = false;
		
		// Each label is placed from the GUITexture insets, parented under keysAlert, and kept
		// hidden until the alert is shown.
		alertLabel = new AKLabel(labelPrefab,new Vector3(keysAlert.guiTexture.pixelInset.x+keysAlert.guiTexture.pixelInset.width/2f,keysAlert.guiTexture.pixelInset.y+keysAlert.guiTexture.pixelInset.height/2f-aspectFsize*1f,10) , "Use Life Keys To Continue..?" , aspectFsize*0.75f);
		alertLabel.setAnchor(TextAnchor.UpperCenter);
		alertLabel.setAlignment(TextAlignment.Center);
		alertLabel.self.parent = keysAlert;
		alertLabel.self.localPosition = new Vector3(0,0,6);
		alertLabel.setColor(Color.white);
		
		keysCountLabel = new AKLabel(labelPrefab,new Vector3(keysAlert.guiTexture.pixelInset.x+keysAlert.guiTexture.pixelInset.width*0.2f,keysAlert.guiTexture.pixelInset.y+keysAlert.guiTexture.pixelInset.height*0.87f,10) , "345" , fsize);
		keysCountLabel.setAnchor(TextAnchor.MiddleCenter);
		keysCountLabel.setAlignment(TextAlignment.Center);
		keysCountLabel.self.parent = keysAlert;
		keysCountLabel.setColor(Color.white);
		
		keysRequiredLabel = new AKLabel(labelPrefab,new Vector3(keysButton.guiTexture.pixelInset.x+keysButton.guiTexture.pixelInset.width*0.1f,keysButton.guiTexture.pixelInset.y+keysButton.guiTexture.pixelInset.height*0.3f,14) , "45" , fsize);
		keysRequiredLabel.setAnchor(TextAnchor.LowerLeft);
		keysRequiredLabel.setAlignment(TextAlignment.Center);
		keysRequiredLabel.self.parent = keysAlert;
		keysRequiredLabel.setColor(Color.white);
		
		alertLabel.setActive(false);
		keysCountLabel.setActive(false);
		keysRequiredLabel.setActive(false);
		
		keysAlert.guiTexture.enabled = false;
		keysHeart.guiTexture.enabled = false;
		hideBg.active = false;
		status = 0;
	}
	
	void displayKey(){
	}
	
	void Update(){
		
		
		// A rewarded video counts as a free continue. The status is reset to NO_DATA first, so it
		// is handled only once. An error leaves the game frozen.
		if(JCBridge.rewardVideoStatus==JCBridge.RewardVideoStatus.REWARDED)
		{
			JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.NO_DATA;
			continueTheGame();
		}else if(JCBridge.rewardVideoStatus==JCBridge.RewardVideoStatus.ERROR)
		{
			JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.NO_DATA;
			Time.timeScale = 0;
		}
		
		// Runs only after a crash (gameState 2) while the game has not ended. The texture check
		// makes displayContinueOptions run once per crash instead of every frame.
		if(Constant_InitRF.gameState == 2 && !endGameScript.end_game && !flag)
		{
			
			if(!keysAlert.guiTexture.enabled){
				displayContinueOptions();
				endScreen.enabled = true;
				continueButton.enabled = true;
				
				
			}
			
		}else{
			// In any other state, the whole continue UI is hidden every frame.
			keysAlert.guiTexture.enabled= false;
			keysHeart.guiTexture.enabled = false;
			endScreen.enabled = false;
			continueButton.enabled = false;
			buyButton.enabled = false;
			alertLabel.setActive(false);
			keysCountLabel.setActive(false);
			keysRequiredLabel.setActive(false);
			
		}
			
		
		// Adds one RewindUnit per hit; continueTheGame destroys it and re-arms scriptFlag.
		if(HitWallsRF.gotHit && scriptFlag == 1){
			scriptFlag = 0 ;
			root.gameObject.AddComponent<RewindUnit>();

		}
		
		
		if(status == 0){
			hideBg.active = false;
		}
		
		// Moving to 3 straight after the attempt stops it from repeating each frame.
		if(status == 2){
			tryContinueTheGame();
			status = 3;
		}
		
		// Status 5 is set before the request, so later frames only show hideBg while the purchase
		// is pending.
		if(status == 4){
			status = 5;
			buyThisKeyPack();
		}
		
		if(status == 5){
			hideBg.active = true;
		}
		
		// Set by the purchase handler below. That handler runs after this check, so the retry
		// happens on the next frame.
		if(status == 6){
			status = 0;
			tryContinueTheGame();
		}
		
		if(status == -1){
			
		}
		
		// A value of 0 means no pending response; -1 adds no keys. Either way, status 6 retries
		// the continue, which offers a pack again if keys are still short. Example: a response of
		// 5 gives packIndex 1 and adds availablePacks[1] = 25 keys, matching request code 5 for
		// pack 1.
		if(JCBridge.inAppResponse!=0){
			if(JCBridge.inAppResponse!=-1){
				int packIndex = JCBridge.inAppResponse-4;
				if(packIndex >= 0 && packIndex < availablePacks.Length){
					PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")+availablePacks[packIndex]);
				}
				status = 6;
			}else{
				status = 6;
			}
			JCBridge.inAppResponse = 0;
		}
	}
	
	/// <summary>
	/// Maps packs 1 to 4 onto in-app request codes 5 to 8 for JCBridge; the result comes back
	/// through inAppResponse in Update.
	/// </summary>
	void buyThisKeyPack(){
		switch(keysPack){
		case 1:
			JCBridge.inAppRequest = 5;
			break;
		case 2:
			JCBridge.inAppRequest = 6;
			break;
		case 3:
			JCBridge.inAppRequest = 7;
			break;
		case 4:
			JCBridge.inAppRequest = 8;
			break;
		}
	}
	
	void buyThisKeyPack222(){
		switch(keysPack){
		case 1:
			PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")+availablePacks[1 ]);
			status = 6;
			break;
		case 2:
			PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")+availablePacks[2 ]);
			status = 6;
			break;
		case 3:
			PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")+availablePacks[3 ]);
			status = 6;
			break;
		case 4:
			PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount")+availablePacks[4 ]);
			status = 6;
			break;
		}
		
	}
	
	
	/// <summary>
	/// Builds the crash message (wrong opponent, time's up or crashed). When logged in to Facebook,
	/// it replaces that with a score-based prompt and shows a photo in keysHeart.
	/// </summary>
	void displayContinueOptions(){
		
		
		
		
		print("displayContinueOptions");
		alertLabel.setColor(Color.white);
		if(animationPlayingScript.killedWrongOpponent){
			alertLabel.setString("\n\n\n\n\nYou killed Wrong Opponent");
		}else{
			print("asdf "+JCBridge.isTimeOver);
			string sent = JCBridge.isTimeOver?"Time's Up":"C R A S H E D !";
			alertLabel.setString(sent);
		}
		
		
		
		string name;
		int score;
		Texture photo;
		if(FacebookInterface.isLoggedIn){
			name = FacebookInterface.names[0];
			score = FacebookInterface.scores[0];
			photo = FacebookInterface.photos[0];
			
			// Keeps the last friend in list order, other than the player, whose score is above the
			// current one; if there is none, index 0 stays chosen.
			for(int i = 0;i < FacebookInterface.scores.Length;i ++){
				if(FacebookInterface.names[i] != FacebookInterface.playerName && FacebookInterface.scores[i] > AnimationPlayingRF.score){
					name = FacebookInterface.names[i];
					score = FacebookInterface.scores[i];
					photo = FacebookInterface.photos[i];
					
				}
			}
			
			// Example: score 120, best 150 and rival 200 take the second branch, which says 30
			// points. If no one is ahead, the first branch shows the player's own photo.
			if(score <= AnimationPlayingRF.score){
				alertLabel.setString("Dont Let Others To Beat Your Score.\nUse Life Keys To Continue?");
				photo = FacebookInterface.playerPhoto;
				
			}else if(AnimationPlayingRF.score < PlayerPrefs.GetInt("playerScore")){
				alertLabel.setString("You Are Just "+(PlayerPrefs.GetInt("playerScore") - AnimationPlayingRF.score)+" Points Away To Beat Your Best Score.\nUse Life Keys To Continue?");
				photo = FacebookInterface.playerPhoto;
				
			}else{
				alertLabel.setString("You Are Just "+(score - AnimationPlayingRF.score)+" Points Away To Beat "+ name +"'s Score.\nUse Life Keys To Continue?");
			}
			
																														
			keysHeart.guiTexture.texture = photo;

		}
		
		
		keysAlert.guiTexture.enabled = true;
		
		alertLabel.setActive(true);
		alertLabel.setPosition(new Vector2(keysAlert.guiTexture.pixelInset.x+keysAlert.guiTexture.pixelInset.width*0.98f,keysAlert.guiTexture.pixelInset.y+keysAlert.guiTexture.pixelInset.height*0.81f));
		// Moves the alert and heart to the origin while keeping their depth.
		keysAlert.position = new Vector3(0,0,keysAlert.position.z);
		keysHeart.position = new Vector3(0,0,keysHeart.position.z);
		// Status 1 marks the alert as shown; music stays muted until continueTheGame.
		status = 1;
		
		JCBridge.EnableMusic(false);
	}
	
	/// <summary>
	/// Resumes play: restores time and music, clears the crash flags, hides the end UI and has
	/// AnimationPlayingRF respawn the player and restart the timer.
	/// </summary>
	void continueTheGame(){
		JCBridge.EnableMusic(true);		
		
		print("continueTheGame");
		Time.timeScale = 1;
		flag = true;
		
		HitWallsRF.isAlertActived = false;
		HitWallsRF.gotHit = false;
		animationPlayingScript.killedWrongOpponent = false;
		endScreen.guiTexture.enabled = false;
		continueButton.guiTexture.enabled = false;
		buyButton.guiTexture.enabled = false;
		
		AnimationPlayingRF.rewind = true;
		carUserScript.enabled = false;
		
		player.animation.enabled = true;
		carUserScript.enabled = true;
		flag = false;
		animationPlayingScript.respawnPlayer = true;
		AnimationPlayingRF.restartTime = true;
		AnimationPlayingRF.gameOver = false;
		autocamScript.enabled = true;
		AnimationPlayingRF.rewind = false;
		scriptFlag = 1;
		
		
		// Removes the RewindUnit added on hit; this pairs with scriptFlag = 1 above.
		UnityEngine.Object.Destroy(root.gameObject.GetComponent<RewindUnit>());
		maincamera.localEulerAngles = new Vector3(0,0,0);
		
		JCBridge.isTimeOver = false;
		
	}
	
	void tryContinueTheGame(){
		print("continueTheGame");
		
		
		// Paid continues cost 1, 2, 4, 8 and so on, because requiredKeys doubles after each one.
		if(requiredKeys <= PlayerPrefs.GetInt("keysCount")){
			PlayerPrefs.SetInt("keysCount",PlayerPrefs.GetInt("keysCount") - requiredKeys);
			continueTheGame();
			requiredKeys *= 2;
			
			print("Continuing Keys");
		}else{
			
			
			print("No Keys");
			// Offers the pack after the largest one the shortfall reaches. A shortfall of 54
			// passes 25 but not 75, so pack 2 (75 keys, $1.99) is offered; keysPack always ends
			// between 1 and 4.
			keysPack = 1;
			for(int i = 1 ;i <=3;i++){
				if(requiredKeys - PlayerPrefs.GetInt("keysCount") >= availablePacks[i]){
					keysPack = i+1;
				}
			}
			
			
			keysCountLabel.setString(string.Empty+PlayerPrefs.GetInt("keysCount"));
			keysRequiredLabel.setString(string.Empty);
			alertLabel.setString("You Need More "+(requiredKeys-PlayerPrefs.GetInt("keysCount")) +" Keys To Continue.\nBuy "+ availablePacks[keysPack] +" Keys For $"+(packsPrices[keysPack]/100.0)+"?");
			// Swaps the continue button for the buy button on the same alert.
			keysAlert.active = true;
			keysHeart.active = true;
			buyButton.enabled = true;
			continueButton.enabled = false;
			
			keysAlert.position = new Vector3(0,0,keysAlert.position.z);
			keysHeart.position = new Vector3(0,0,keysHeart.position.z);
			
		}
		
		
	}
	
}

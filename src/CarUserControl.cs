/*
 * Runs the player vehicle each physics step from shared static race state in Monitor and
 * Constant_Init. It updates the speed readout, sets rider animation flags and exhaust and effect
 * objects by speed against maxSpeed, and checks lap and finish distance. Input is then turned into
 * car.Move, using tilt on mobile and the axis elsewhere. A true booster starts boostOn, which
 * raises maxSpeed for eight seconds and later restores the value Awake saved. Collision callbacks
 * set ground and stunt flags on animationPlayingScript, which FixedUpdate reads when it sets
 * jumpCondition.
 */
using System;
using UnityEngine;
using System.Collections;

[RequireComponent(typeof (CarController))]
public class CarUserControl : MonoBehaviour
{
	private CarController car; // the car controller we want to use
	private HitWalls hitWallsScript;
	/// <summary>
	/// Smoothed tilt value; only its x is used, as steering on mobile platforms.
	/// </summary>
	[HideInInspector]public Vector3 tempPos = new Vector3(0,0,0);
	public GameObject waterPrefabsGameObject;
	public GameObject smokePrefabsGameObject;
	bool flag2 = false;
    public bool WaterEmitFlag = false;
	public Transform explosionPrefab;
	public Transform effect;
	public Transform effect1;
	public Transform effect2;
	public Transform exhaust1;
	public Transform exhaust2;
	public Transform exhaust3;
	public bool startFlag = false;
	public bool fovStart = false;
	public bool fov = false;
	public bool shakeCamera = false;
	public bool shakeCam = false;
	public AnimationPlaying animationPlayingScript;
	public bool halfWay = false;
	bool executeOnce = true;
	bool flag1 = true;
	bool startEffect = true;
	private bool wheelieFlag = false;
	/// <summary>
	/// maxSpeed as it was in Awake, before any boost adds 5; boostOn writes it back.
	/// </summary>
	private float saveMaxSpeed;
	public bool speedPower = false;
	public bool booster = false;
	/// <summary>
	/// Number of boostOn coroutines still waiting out their eight seconds.
	/// </summary>
	private int boosts;
	public bool gameEnd =false;
	/// <summary>
	/// Static, so every instance shares these; mobileInputFlag is reset in Awake and set true when
	/// the race ends.
	/// </summary>
	public static bool breakFlag = false;
	public static bool mobileInputFlag=false;

	private void Awake()
	{
		// get the car controller
		car = GetComponent<CarController>();
		hitWallsScript = GetComponent<HitWalls>();
		mobileInputFlag = false;
		saveMaxSpeed = car.maxSpeed;
	}

	private void Start(){
		// Sends a progression Start event for the loaded level and resets oneOnOn_Flag to 0, which
		// FixedUpdate checks on each step.
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent (GameAnalyticsSDK.GAProgressionStatus.Start, Application.loadedLevelName);
		string txt = "Racing "+Application.loadedLevelName+" Start";
		JumpGUI.jumpEnable = true;
        JumpGUI.jumpGUIFlag = Constant_Init.LevelSelection;
        TimeGUI.timeEnable = true;
        TimeGUI.timeGUIFlag = Constant_Init.LevelSelection;
        Monitor.oneOnOn_Flag = 0;
		print (txt);
	}

	/// <summary>
	/// Blinks exhaust1 on and off 17 times at 0.15 s each, about 5.1 s in total.
	/// </summary>
	private IEnumerator starting(){
		for (int i = 0; i < 17; i++) {
			exhaust1.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.15f);
			exhaust1.gameObject.SetActive(false);
			yield return new WaitForSeconds(0.15f);
		}
	}
	private void FixedUpdate()
	{
		// Moving the status on to Completed at once means the Complete event is sent only once per
		// Finish or GameOver.
		if (Monitor.gameStatus == GameStatus.Finish || Monitor.gameStatus == GameStatus.GameOver) {
			Monitor.gameStatus = GameStatus.Completed;
			GameAnalyticsSDK.GameAnalytics.NewProgressionEvent (GameAnalyticsSDK.GAProgressionStatus.Complete, Application.loadedLevelName);
			string txt = "Racing "+Application.loadedLevelName+"Completed";
			print(txt);
		}

		// When the one-on-one flag reads 1, it is set to 3, gameState becomes 2 and speed is
		// zeroed, and nothing else runs this step.
		if (Monitor.isOneOnOneRace && Monitor.oneOnOn_Flag == 1){
			Monitor.oneOnOn_Flag = 3;
			Constant_Init.gameState = 2;
			car.CurrentSpeed = 0;
		}else{

			// Adds 1 per step while speed is at or below maxSpeed, so speed can pass it by up to 1
			// (maxSpeed 40, speed 40 gives 41).
			if(speedPower && car.CurrentSpeed <= car.maxSpeed){
				car.CurrentSpeed = car.CurrentSpeed + 1;
			}

			if (car.CurrentSpeed >= 0) {
				// The readout is speed times 3, truncated: 12.7 gives 38. Reversing shows 0.
				Constant_Init.playerCarSpeed = (int)(car.CurrentSpeed * 3);
			}
			else {
				Constant_Init.playerCarSpeed = 0;
			}

			// In states 1 and 2 each step takes one off both the readout and the speed, so the car
			// runs down to a stop.
			if(Constant_Init.gameState == 1 || Constant_Init.gameState == 2){
				if(Constant_Init.playerCarSpeed > 0){
					Constant_Init.playerCarSpeed--;
					car.CurrentSpeed--;
					exhaust1.gameObject.SetActive(false);
				}
			}

			// wheelieFlag is never cleared in this class, so the 2 to 3 wheelie branch can only
			// run before speed first passes 3.
			if ( car.CurrentSpeed > 3f && Constant_Init.gameState == 0) {
				animationPlayingScript.ride = true;
				animationPlayingScript.wheelie = false;
				animationPlayingScript.jumpFlagSpeed = true;
				wheelieFlag = true;
				startFlag = true;
			}
			else if(car.CurrentSpeed > 2f && car.CurrentSpeed <= 3f && Constant_Init.gameState == 0 && !wheelieFlag && !startFlag){
				
				animationPlayingScript.wheelie = true;
				animationPlayingScript.ride = true;
				fovStart = true;
			}
			else if( car.CurrentSpeed > 2f && car.CurrentSpeed <= 10f && Constant_Init.gameState == 0 && wheelieFlag ){
				animationPlayingScript.ride = true;
				animationPlayingScript.jumpFlagSpeed = true;
			}
			else if( Constant_Init.gameState == 0 && car.CurrentSpeed <= 0f) {
				animationPlayingScript.ride = false;
				animationPlayingScript.wheelie = false;

			}

			// startEffect makes the exhaust blink run once, on the first step where gameState is
			// none of 0, 1 or 2.
			if(Constant_Init.gameState != 0 && Constant_Init.gameState != 1 && Constant_Init.gameState != 2 && startEffect){
				startEffect = false;
				StartCoroutine(starting());
			}

			if (car.CurrentSpeed > 0f && Constant_Init.gameState == 0) {

					// The clip speed follows vehicle speed: 25 gives 0.5.
					animationPlayingScript.animation["RIDING"].speed = car.CurrentSpeed * 0.02f;
			
			}
			// Top band is within 10 of maxSpeed. With maxSpeed 50, 48 and above uses effect1 and
			// exhaust1 and shakes the camera, and 40 to under 48 uses effect and exhaust2. The
			// back camera hides the front effects.
			if (car.CurrentSpeed >= car.maxSpeed - 10f && Constant_Init.gameState == 0) {
				if(car.CurrentSpeed >= car.maxSpeed - 2f){
					if(CameraControl.backCam){
						effect1.gameObject.SetActive(false);
						exhaust1.gameObject.SetActive(false);
					}else{
						effect1.gameObject.SetActive(true);
						exhaust1.gameObject.SetActive(true);
					}
					exhaust2.gameObject.SetActive(false);
					effect.gameObject.SetActive(false);
					shakeCamera = true;
					// Random.Range with ints returns 0 or 1, so the model pitches by 0 or 1 degree
					// as jitter.
					animationPlayingScript.transform.localRotation = Quaternion.Euler(UnityEngine.Random.Range(0,2),0,0);
					animationPlayingScript.jumpFlagSpeed = true;
					animationPlayingScript.riding2 = true;
					if(speedPower){
						exhaust3.gameObject.SetActive(true);
						effect2.gameObject.SetActive(true);
					}else{
						exhaust3.gameObject.SetActive(false);
						effect2.gameObject.SetActive(false);
					}
				}else{
					if(CameraControl.backCam){
						effect.gameObject.SetActive(false);
						exhaust2.gameObject.SetActive(false);
					}else{
						effect.gameObject.SetActive(true);
						exhaust2.gameObject.SetActive(true);
					}
					exhaust1.gameObject.SetActive(false);
					effect1.gameObject.SetActive(false);
					shakeCamera = false;
					animationPlayingScript.jumpFlagSpeed = true;
					animationPlayingScript.riding2 = false;
				}
				
				if(animationPlayingScript.onGround)
				{
					PlayerJump.jumpCondition = true;
				}
				fov = true;
				
			}else if(!fovStart && Constant_Init.gameState != -1){
				PlayerJump.jumpCondition = false;
				effect.gameObject.SetActive(false);
				effect1.gameObject.SetActive(false);
				effect2.gameObject.SetActive(false);
				exhaust1.gameObject.SetActive(false);
				exhaust2.gameObject.SetActive(false);
				exhaust3.gameObject.SetActive(false);
				animationPlayingScript.jumpFlagSpeed = false;
				animationPlayingScript.riding2 = false;
				fov = false;
				shakeCamera = false;
			}
	

			// In state -1 only the visuals above update; there is no lap check and no input.
			if(Constant_Init.gameState == -1){
				return;
			}
	
			// Half of the track length times lapCount; for example 1000 and 2 laps gives 1000.
			if(Constant_Init.playerDistanceCrossed >= (Constant_Init.TotalTrackLength*Constant_Init.lapCount)/2){
				if(!halfWay){
					halfWay = true;
				}
			}
	
			// A lap counts 18 units short of trackLength times lapCount (1000 and lap 1 gives
			// 982), or when gameEnd is set. Once the final lap ends, gameState becomes 1 for
			// positions 1 to 3 and 2 otherwise. The return stops input while past the mark.
			if((Constant_Init.playerDistanceCrossed >= ((Constant_Init.TotalTrackLength*Constant_Init.lapCount)-18 ))|| gameEnd){
				if(Constant_Init.lapCount < Constant_Init.noOfLaps){
					Constant_Init.lapCount++;
					gameEnd = false;
				}
				else if(executeOnce){
					executeOnce = false;
					if(Constant_Init.gameState == 0 && Constant_Init.playerPosition <= 3)
					{
						Constant_Init.gameState = 1; 
						mobileInputFlag = true;
						Smoke(false);
						water(false);
					}
					else
					{
						if(Constant_Init.gameState == 0){
							Constant_Init.gameState = 2; 
						}
						mobileInputFlag = true;
						Smoke(false);
						water(false);
					}
				}
				return;
			}
				
			// pass the input to the car!
			float h = CrossPlatformInput.GetAxis("Horizontal");
			float brake = 1f;
			float v = CrossPlatformInput.GetAxis("Vertical");

			// Pulling back sets breakFlag, but the negative axis only reaches car.Move above
			// maxSpeed/1.5 (40 when maxSpeed is 60). Below that, brake stays 1.
			if (v < 0) {
				breakFlag = true;
				if(car.CurrentSpeed > car.maxSpeed/ 1.5f){
					brake = CrossPlatformInput.GetAxis("Vertical");
				}
				else{
					brake = 1f;
				}
			}
			else if(Constant_Init.gameState == 0) {
				brake = 1f;
				breakFlag = false;
			}
			else{
				breakFlag = false;
				brake = 0;
			}
				
			// A crash zeroes speed and ends speedPower and its effects, but maxSpeed stays raised
			// until boostOn finishes.
			if(hitWallsScript.crashed){
				car.CurrentSpeed = 0;
				Constant_Init.playerCarSpeed = 0;
				brake = 0;
				speedPower = false;
				exhaust3.gameObject.SetActive(false);
				effect2.gameObject.SetActive(false);
			}
				
			// frontBreak needs forward speed and a negative brake, which only the high-speed
			// braking case produces.
			if(car.CurrentSpeed > 0 && brake<0){
				animationPlayingScript.frontBreak = true;
			}else{
				animationPlayingScript.frontBreak = false;
			}
				
			if(hitWallsScript.shakeCam){
				shakeCam = true;
			}else{
				shakeCam = false;
			}
				
			#region Mobile code
			// Steering animation input is held at zero during a wheelie.
			if(!animationPlayingScript.wheelie){
				animationPlayingScript.inputSteer = (h);
			}else{
				animationPlayingScript.inputSteer = 0;
			}
			animationPlayingScript.forwardSteer = car.CurrentSpeed;
				
			// Tilt within ±0.05 eases to zero at rate 20; otherwise it eases toward accel.x × 1.75
			// at rate 10 (0.4 aims at 0.7).
			Vector3 accel = Input.acceleration;
			if(accel.x > -0.05f && accel.x < 0.05f){
				tempPos = Vector3.Lerp(tempPos, new Vector3(0,0,0), Time.deltaTime * 20f);
			}else{
				tempPos = Vector3.Lerp(tempPos, new Vector3(accel.x*1.75f,0,0), Time.deltaTime * 10f);
			}
			// Outside state 0 the car gets no steering and no throttle.
			if(Constant_Init.gameState == 0){
				if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android
				    || Application.platform == RuntimePlatform.WP8Player){
					car.Move(tempPos.x, brake);//input
				}else{
					car.Move(h, brake);
				}
			}else{
				car.Move(0, 0);
			}
			// Smoke is on while brake is non-zero in state 0 and off at zero; outside state 0
			// smoke and water are both off.
			if((brake > 0f || brake < 0f) && Constant_Init.gameState == 0){
				Smoke(true);
			}else if(brake == 0f && Constant_Init.gameState == 0){
				Smoke(false);
			}
			else{
				water(false);
				Smoke(false);
			}
			// booster is a one-shot request and is cleared first, so each request starts exactly
			// one boostOn.
			if(booster){
				booster = false;
				StartCoroutine(boostOn());
			}
			#endregion
		}
	}

	IEnumerator boostOn(){
		// +5 is applied only when no boost is active, so repeated boosts don't stack. 8 s after the
		// latest boost maxSpeed returns to the value saved in Awake.
		if(!speedPower){
			car.maxSpeed = car.maxSpeed + 5;
		}
		speedPower = true;
		boosts++;
		effect2.gameObject.SetActive(true);
		exhaust2.gameObject.SetActive(false);
		exhaust3.gameObject.SetActive(true);
		yield return new WaitForSeconds(8);
		// Each call counts down; only the call that brings the count to zero turns the effects off
		// and restores maxSpeed.
		if(--boosts > 0) yield break;
		exhaust3.gameObject.SetActive(false);
		effect2.gameObject.SetActive(false);
		speedPower = false;
		car.maxSpeed = saveMaxSpeed;
	}

	void Smoke(bool Smoke_On_off_Flag) {
		smokePrefabsGameObject.SetActive(Smoke_On_off_Flag);	
	}
	
	void water(bool Water_On_off_flag) {
		waterPrefabsGameObject.SetActive(Water_On_off_flag);	
	}
	
	void OnCollisionEnter(Collision hit) {
		
		// Contact with an opponent spawns an explosion at the first contact point.
		if(hit.gameObject.tag == "opponents" && hit.contacts.Length > 0){
			ContactPoint contact = hit.contacts[0];
			Vector3 pos = contact.point;
			Instantiate(explosionPrefab, pos, Quaternion.identity);
		}
		if (hit.gameObject.tag == "Ground") {
			animationPlayingScript.onGround = true;
			flag2 = false;
			flag1 = true;
			animationPlayingScript.stuntFlag = false;
		}

	}

	void OnCollisionStay(Collision hit) {
		
		// Set on each physics step while touching a stunt surface; it is cleared when the ground
		// is next entered.
		if (hit.gameObject.tag == "Stunt") {
			animationPlayingScript.stuntFlag = true;
		}
	}
	
	void OnCollisionExit(Collision hit) {
		
		if (hit.gameObject.tag == "Ground") {
			animationPlayingScript.onGround = false;
			// Leaving the ground picks st from 1 to 5 (the int maximum is excluded) and turns the
			// jump off.
			animationPlayingScript.st = UnityEngine.Random.Range(1,6);
			PlayerJump.jumpCondition = false;
		}
	
	}

}

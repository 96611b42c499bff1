/*
 * Drives a car on its two front wheel colliders during each physics step, skipped while
 * Constant_InitRF.gameState is -1. FixedUpdate derives engine RPM from wheel rpm and the current
 * gear ratio, lets ShiftGears pick a gear, applies torque from the input source set by the static
 * MobileControls, then computes speedValue and passes it with the steer input to the
 * AnimationPlayingRF script. Start caches the transform and that script, so it must run before
 * FixedUpdate or stopAfterSomeTime.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerCar_ScriptRF : MonoBehaviour {



	public int wayPointMagnitude = 10; // a window for selecting the waypoints, so that we can place the waypoints off the racing-road

//	wheels	
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	/// <summary>
	/// Indexed by CurrentGear; the current entry must be nonzero, since torque divides by it.
	/// </summary>
	public float[] GearRatio;
	public int CurrentGear = 0;
	public float EngineTorque = 120f;
	public float MaxEngineRPM = 100f;
	public float MinEngineRPM = 50f;
	public float EngineRPM = 0.1f;

	
	/// <summary>
	/// 0 reads keyboard axes, 1 steers by accelerometer and 2 uses Constant_InitRF values; for both
	/// 1 and 2, torque comes from HorizontalKey.
	/// </summary>
	[System.NonSerialized]
	public static int MobileControls; 
	
	public int speedValue;
	
	Transform thisTransform;
	
	public Texture2D[] PlayerCarColor_L;
	public Texture2D[] characterColor;
	
	Renderer carRenderer1;
	Renderer characterRenderer;
	int currentAnimation;
	/// <summary>
	/// Null until stopAfterSomeTime runs, then a boxed int that replaces driver torque.
	/// </summary>
	object inputTorque;
	AnimationPlayingRF animationPlaying_Script;
	
	// colors
	
	public GameObject player;
	public GameObject characterColorGameObject;
	public GameObject Part1ColorGameObject;
	
	bool invokeOnceForStoping = true;

	void Awake () {
	}


	
	// Use this for initialization
	void  Start (){
		// lower the center of mass, to prevent car from flipping.
		float lowerY = 0.4f;
		Vector3 centerOfMass = GetComponent<Rigidbody>().centerOfMass;
		centerOfMass.y = lowerY;
		GetComponent<Rigidbody>().centerOfMass = centerOfMass;
		
		GetComponent<Rigidbody>().AddRelativeForce (Vector3.forward * 10);
		
		thisTransform = transform;
	
		animationPlaying_Script = (AnimationPlayingRF) player.GetComponent("AnimationPlayingRF");
		Constant_InitRF.gameState = 0;
	}
	
	public IEnumerator stopAfterSomeTime() {
		inputTorque = -1;
		yield return new WaitForSeconds(1);
		inputTorque = 0;
		yield return new WaitForSeconds(1);
		// After one second of reverse torque and one of none, locks X and Z position so the car
		// stays put.
		thisTransform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
	}

	void FixedUpdate (){
		
		if(Constant_InitRF.gameState == -1)
			return;
		
		
		GetComponent<Rigidbody>().drag = GetComponent<Rigidbody>().velocity.magnitude / 250;
		
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm)/2 * GearRatio[CurrentGear];
		
		ShiftGears();
		
	    // As ints this is -49 to 299, and outside it torque is zeroed; speedValue is computed
	    // below, so this checks the previous step's speed.
	    if ( (speedValue >= 0 && speedValue < 300) ||  (speedValue > -50 && speedValue < 0)) {
	    	if (MobileControls == 0) {
        		FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * Input.GetAxis("Vertical");
				FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * Input.GetAxis("Vertical");
			}
			if (MobileControls == 1) {
        		FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * Constant_InitRF.HorizontalKey;
				FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * Constant_InitRF.HorizontalKey;
			}
			if (MobileControls == 2) {
        		FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * Constant_InitRF.HorizontalKey;
				FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * Constant_InitRF.HorizontalKey;
			}	
			// Once stopAfterSomeTime has begun, its torque (-1 reverse, then 0 coast) replaces the input.
			if (inputTorque != null) {
				FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * (int)inputTorque;
				FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * (int)inputTorque;
			}
		}
		else {
			FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * 0;
			FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * 0;
		}
		// Average rpm times wheel circumference, then /20 and *3.6, truncated: 100 rpm at radius
		// 0.5 gives 314.16/20*3.6 = 56.5, so 56.
		speedValue = (int)((FrontLeftWheel.rpm+FrontRightWheel.rpm)/2 * 2 * Mathf.PI * FrontRightWheel.radius /20 * 3.6f);
		
		// updating the playerSpeed in the animation controlling script
		animationPlaying_Script.playerSpeed = speedValue;
		
		if (MobileControls == 0) {
			animationPlaying_Script.inputSteer = Input.GetAxis("Horizontal");
       		FrontLeftWheel.steerAngle = 50 * Input.GetAxis("Horizontal");
			FrontRightWheel.steerAngle = 50 * Input.GetAxis("Horizontal");
		}
		else if (MobileControls == 1) {
			animationPlaying_Script.inputSteer = Input.acceleration.x;
			FrontLeftWheel.steerAngle = 40 * Input.acceleration.x;
			FrontRightWheel.steerAngle = 40 * Input.acceleration.x;
		}
		else if (MobileControls == 2) {
			animationPlaying_Script.inputSteer = Constant_InitRF.SteerValue;
       		FrontLeftWheel.steerAngle = 50 * Constant_InitRF.SteerValue;
			FrontRightWheel.steerAngle = 50 * Constant_InitRF.SteerValue;
		}

		// eulerAngles.z runs from 0 to 360, so this zeroes any roll within 75 degrees either side
		// of level; a roll of 90 is left as is.
		if((thisTransform.eulerAngles.z <= 75) || 
				(thisTransform.eulerAngles.z >= 285)) {
			Vector3 angles = thisTransform.eulerAngles;
			angles.z = 0;
			thisTransform.eulerAngles = angles;
		}
	}
	
	void setAngularDrag(int cGear) {
		if(cGear == 0)
			GetComponent<Rigidbody>().angularDrag = 0.5f;
		else
			GetComponent<Rigidbody>().angularDrag = cGear;
	}
	
	void ShiftGears (){	
		int AppropriateGear;
				
		// Upshift takes the first gear from index 0 whose ratio keeps left-wheel rpm under
		// MaxEngineRPM, and keeps the current gear if none does.
		if ( EngineRPM >= MaxEngineRPM) {
			AppropriateGear = CurrentGear;
		    for ( int i = 0; i < GearRatio.Length; i ++ ) {
				if ( FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM ) {
					AppropriateGear = i;
					break;
		    	}
		    }
		    
		    CurrentGear = AppropriateGear;	
		}
		
		
		if ( EngineRPM <= MinEngineRPM ) {
			
			AppropriateGear = CurrentGear;
			
		    // Downshift scans from the highest index for the first ratio that lifts rpm above
		    // MinEngineRPM; only this branch updates angular drag.
		    for (int j = GearRatio.Length-1; j >= 0; j--) {
				if ( FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM ) {
					AppropriateGear = j;
					break;
		    	}
		    }
		    CurrentGear = AppropriateGear;
		    setAngularDrag(CurrentGear);
		}
	}
}

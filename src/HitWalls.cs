/*
 * Detects the player's crash and plays out the crash sequence over a few seconds. A crash starts
 * on a hit against a SideWalls collider, or on a jumpCollider flag raised by PlayerFall. Both
 * paths log a failed progression to GameAnalytics and set Constant_Init.gameState to -200, then
 * later to -100. They also raise flags that other scripts poll, such as crashSounds and
 * AnimationPlaying.jumpFlag. got_hit blocks a second crash until RespawnPlayer clears it, and
 * shakeCamFlag stops the one-time effects from repeating until the sequence re-arms it.
 */
using UnityEngine;
using System.Collections;
using GameAnalyticsSDK;

public class HitWalls : MonoBehaviour
{
	
	public bool got_hit;
	
	public bool crashed;
	
	/// <summary>
	/// Static so CrashSound can read it without a reference; CrashSound resets it after playing the
	/// clip.
	/// </summary>
	public static bool crashSounds = false;
	
	private bool shakeCamFlag = true;
	
	private RespawnPlayer respawnPlayerScript;
	
	private bool flag = true;
	
	private int jumpDelay = 3;
	
	public bool removeWheel;
	
	public bool shakeCam;
	
	public Transform root;
	
	public AnimationPlaying animPlayingScript;
	
	public Transform blackCam;
	
	public bool jumpCollider;
	
	public bool boost;

	private void Start ()
	{

		respawnPlayerScript = GetComponent<RespawnPlayer> ();
		
	}//void Start ()
	
	private void OnTriggerEnter (Collider hit)
	{
		
	}//private void OnTriggerEnter (Collider hit)

	/// <summary>
	/// Unity runs this collision message as a coroutine, so the waits below pause only this
	/// sequence. While jumpCollider is set, contact with any collider counts, not only side walls.
	/// </summary>
	private IEnumerator OnCollisionEnter (Collision hit)
	{

		if ((!got_hit && hit.gameObject.tag == "SideWalls" && Constant_Init.gameState == 0) || (!got_hit && jumpCollider && Constant_Init.gameState == 0)) {

			if (Monitor.gameStatus >= 1 && Monitor.gameStatus <= 3) {

				GameAnalytics.NewProgressionEvent (GAProgressionStatus.Fail, Application.loadedLevelName);

				string racingLevelCrashed = "Racing " + Application.loadedLevelName + " Crashed";

				print (racingLevelCrashed);	

				Constant_Init.gameState = -200;				

				animPlayingScript.animation.enabled = false;

				if (shakeCamFlag) {

					dummy.playerGotHit = true;

					crashSounds = true;					

					shakeCam = true;

					shakeCamFlag = false;

					got_hit = true;

					crashed = true;

					removeWheel = true;

					StartCoroutine (jump ());		

					root.gameObject.SetActive (true);

				}//if (shakeCamFlag)

				// Only the gameStatus 1 to 3 check guards this part, so it runs even when
				// shakeCamFlag was already cleared.
				yield return new WaitForSeconds (1.0f);

				JCBridge.EnableMusic (false);

				if (shakeCam) {

					Monitor.currentCrashCount++;

					Monitor.delegateObject.closeDoor ();

				}//if (shakeCam)

				shakeCam = false;

				Constant_Init.gameState = -100;

				yield return new WaitForSeconds (1.0f);
				
				yield return new WaitForSeconds (0.5f);
				
				// Re-armed 2.5 s after the hit (1 + 1 + 0.5).
				shakeCamFlag = true;

			}//if (Monitor.gameStatus >= 1 && Monitor.gameStatus <= 3)
		}//if (!got_hit)
	}//private void OnCollisionEnter (Collision hit)

	/// <summary>
	/// After 2 s sets RespawnPlayer.respawn, which RespawnPlayer's Update acts on once checkRespawn
	/// allows it.
	/// </summary>
	private IEnumerator respawn ()
	{
		
		yield return new WaitForSeconds (2.0f);
		
		respawnPlayerScript.respawn = true;

	}//private IEnumerator respawn ()

	private void Update ()
	{

		// Clearing jumpCollider and setting got_hit here makes this start makeFall only once per
		// crash.
		if (Monitor.gameStatus >= 1 && Monitor.gameStatus <= 3 && jumpCollider && !got_hit && Constant_Init.gameState == 0) {

			jumpCollider = false;

			print ("hitjumpCollider");

			got_hit = true;		

			GameAnalytics.NewProgressionEvent (GAProgressionStatus.Fail, Application.loadedLevelName);
			
			string racingLevelCrashed = "Racing " + Application.loadedLevelName + " Crashed";
			
			print (racingLevelCrashed);			

			StartCoroutine (makeFall ());
		}

	}

	private IEnumerator makeFall ()
	{

		animPlayingScript.animation.enabled = false;

		Constant_Init.gameState = -200;
		
		if (shakeCamFlag) {

			dummy.playerGotHit = true;			
			
			crashSounds = true;
			
			shakeCam = true;
			
			shakeCamFlag = false;
			
			got_hit = true;
			
			crashed = true;
			
			removeWheel = true;
			
			StartCoroutine (jump ());
			
			root.gameObject.SetActive (true);
			
		}//if (shakeCamFlag)
		
		yield return new WaitForSeconds (1.0f);

		if (shakeCam) {

			Monitor.currentCrashCount++;

		}//if (shakeCam)

		shakeCam = false;		

		JCBridge.EnableMusic (false);

		yield return new WaitForSeconds (1.0f);
		
		Constant_Init.gameState = -100;
		
		yield return new WaitForSeconds (0.15f);
		
		yield return new WaitForSeconds (0.5f);
		
		
		shakeCamFlag = true;
	}


	/// <summary>
	/// Waits jumpDelay seconds (3), then raises jumpFlag for 0.5 s.
	/// </summary>
	private IEnumerator jump ()
	{

		yield return new WaitForSeconds (jumpDelay);
		
		animPlayingScript.jumpFlag = true;
		
		yield return new WaitForSeconds (0.5f);

		animPlayingScript.gameStarted = false;

		animPlayingScript.jumpFlag = false;

		flag = true;

	}//private IEnumerator jump ()



}//public class HitWalls : MonoBehaviour

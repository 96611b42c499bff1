/*
 * Puts the player back on the track after a crash once its respawn flag is set, for example by
 * HitWalls. Update starts wait only while checkRespawn is true, and wait clears checkRespawn for
 * its run and resets respawn, so a request made meanwhile is cleared. wait undoes HitWalls' crash
 * state and restores music and animation. It then places the car 5 units back from
 * Constant_Init.playerDistanceCrossed on the circuit, facing the tracker's target.
 */
using UnityEngine;
using System.Collections;

public class RespawnPlayer : MonoBehaviour
{
	public static RespawnPlayer instance;
	
	public bool checkRespawn = true;
	
	public bool respawn;
	
	private WaypointProgressTracker progressTrackScript;
	
	private HitWalls hitWallsScript;
	
	private int asdf;
	
	public Transform blackCam;
	
	public Transform Car;

	public Transform Tyre;

	void Awake ()
	{

		instance = this;
		
	}//void Awake ()

	void Start ()
	{

		progressTrackScript = GetComponent<WaypointProgressTracker> ();
		
		hitWallsScript = GetComponent<HitWalls> ();

	}//void Start ()
	
	// Update is called once per frame
	void Update ()
	{

		if (respawn && checkRespawn) {

			respawn = false;			

			StartCoroutine (wait ());

		}//if (respawn && checkRespawn)

	}//void Update ()

	private IEnumerator waitAfterCrash ()
	{
		
		yield return new WaitForSeconds (3.0f);
		
		hitWallsScript.got_hit = false;
		
		hitWallsScript.crashed = false;

	}//private IEnumerator waitAfterCrash ()

	private IEnumerator wait ()
	{

		print ("respawn");		

		hitWallsScript.removeWheel = false;

		checkRespawn = false;

		JCBridge.EnableMusic (true);		

		hitWallsScript.root.gameObject.SetActive (false);

		hitWallsScript.animPlayingScript.animation.enabled = true;

		hitWallsScript.got_hit = false;		
		
		// Kinematic during the move, so physics leaves the car alone until the 0.15 s wait ends.
		rigidbody.isKinematic = true;

		transform.position = progressTrackScript.circuit.GetRoutePoint (Constant_Init.playerDistanceCrossed - 5.0f).position;

		yield return new WaitForSeconds (0.15f);

		rigidbody.isKinematic = false;

		hitWallsScript.crashed = false;

		transform.LookAt (progressTrackScript.target);
		
		respawn = false;
		
		yield return new WaitForSeconds (2.0f);
		
		checkRespawn = true;		

		hitWallsScript.jumpCollider = false;

		hitWallsScript.got_hit = false;		
		
		hitWallsScript.crashed = false;

		respawn = false;

	}//private IEnumerator wait ()

}//public class RespawnPlayer : MonoBehaviour

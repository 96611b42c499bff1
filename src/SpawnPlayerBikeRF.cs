/*
 * Each frame checks the animation script's respawnPlayer flag; when it is set, it resets the hit,
 * game-over and state flags, puts this object back on the route facing the tracker's target, and
 * clears the flag so this runs once.
 */
using UnityEngine;
using System.Collections;

public class SpawnPlayerBikeRF : MonoBehaviour {
	
	public AnimationPlayingRF	animationPlayingScript;			// Link to animation playing script
	public WaypointProgressTrackerRF	trackProgressScript;

	
	public Transform	playerAnim;
	public Transform	bike;
	public Transform	root;

	public Transform	bike2;
	
	int	blink = 0;
	
	void	Update ()
	{
		if(animationPlayingScript.respawnPlayer == true)
		{
			print	("spawnplayer_got hit");
			
			Time.timeScale = 1;
			
			HitWallsRF.gotHit = false;
			AnimationPlayingRF.gameOver = false;
			animationPlayingScript.gameEnd = false;
			
			Constant_InitRF.gameState = 0;
			
			// Uses the route point 20 distance units behind the player's progress, e.g. 500
			// crossed gives the point at 480.
			transform.position = trackProgressScript.circuit.GetRoutePoint(Constant_InitRF.playerDistanceCrossed - 20).position;
			
			transform.LookAt (trackProgressScript.target);
			
			// Lifts the object 2 units above the route point.
			transform.position = new Vector3(transform.position.x, transform.position.y + 2, transform.position.z);
			
			
			animationPlayingScript.respawnPlayer = false;
			
			playerAnim.animation.enabled = true;
			root.gameObject.SetActiveRecursively(false);
			
		}
	}
	
	
	
	IEnumerator look()
	{
		yield return new WaitForSeconds(0.05f);
		
		rigidbody.isKinematic = false;
	}
	
}

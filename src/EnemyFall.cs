using UnityEngine;

public class EnemyFall : MonoBehaviour {
	public EnemyHitWalls enemyHitScript;
	bool ground;
	void Start(){

	}
	/// <summary>
	/// Runs every physics step while a trigger overlaps, so both flags are re-set each frame of
	/// contact.
	/// </summary>
	void OnTriggerStay(Collider hit){
		if(hit.gameObject.tag == "Ground"){
			ground = true;
		}
		if(hit.gameObject.tag == "PlayerCollider"){
			enemyHitScript.enemy_gotHit = true;
			enemyHitScript.animControllerScript.animation.enabled = false;
		}	
		// The rival reaching End first in a one-on-one race: CarUserControl then stops the player.
		if(hit.gameObject.tag == "End" && Monitor.oneOnOn_Flag == 0){
			Monitor.oneOnOn_Flag = 1;
		}
	}
	/// <summary>
	/// Leaving any ground trigger clears the flag, even if another ground collider still overlaps.
	/// </summary>
	void OnTriggerExit(Collider hit){
		if(hit.gameObject.tag == "Ground"){
			ground = false;
		}
	}
	void Update () {
		if(ground == false){

		}
	}
}

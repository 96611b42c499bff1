/*
 * Ends the run the first time the body collides with something tagged "SideWalls". Until the game
 * is over, it eases the body's roll back toward upright. The static flags are shared by all
 * instances, and Start resets them for each run.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitWallsRF : MonoBehaviour{
	[System.NonSerialized]
	public static bool gotHit;
	public Transform bike;
	public Transform bike2;
	public Transform root;
	public Crash1RF crash1Script;
	public bool flag;
	[System.NonSerialized]
	public static bool isAlertActived;

	[System.NonSerialized]
	public static int gameStats;

	
	public virtual  void Start (){
		gotHit = false;
		isAlertActived = false;
	}
	
	public virtual IEnumerator OnCollisionEnter (Collision hit){
		if (!gotHit && !flag){
			// After a hit, gotHit stays true, so later wall collisions are ignored until Start
			// runs again.
			if (hit.gameObject.tag == "SideWalls" && !isAlertActived){
				gameStats=1111;

				isAlertActived = true;
				flag = true;
				gotHit = true;
				AnimationPlayingRF.gameOver = true;
				AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.PLAYERFALL);
				yield return new WaitForSeconds (3);
				flag = false;
			}
		}
	}
	
	public virtual  void Update (){
		// Correction only applies while z lies strictly between 10 and 345 degrees; for example,
		// at z = 30 each frame moves roughly Time.deltaTime*10 of the way toward z = 0.
		if (!AnimationPlayingRF.gameOver)
			if (!(transform.eulerAngles.z<=10))
				if (!(transform.eulerAngles.z>=345))
					transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 0), Time.deltaTime*10);
	}
	
	public virtual  void LateUpdate (){
		// Once the wall hit or the Crash1RF fall is reported, root and all its children are
		// activated every late update from then on.
		if (gotHit || crash1Script.fall)
			root.gameObject.SetActiveRecursively(true);
	}
}

using UnityEngine;
using System.Collections;

[System.Serializable]
public class Crash1RF : MonoBehaviour{
	public bool fall;
	public bool isTouching;
	/// <summary>
	/// As a coroutine, each physics step of contact starts its own one-second wait. The crash only
	/// counts if contact with "Base" still holds when a wait ends.
	/// </summary>
	public virtual IEnumerator OnTriggerStay (Collider hit){
		if (hit.gameObject.tag == "Base"){
			isTouching = true;
			yield return new WaitForSeconds (1);
			// Leaving the trigger clears isTouching, so a brief touch of the ground does not end
			// the run.
			if (isTouching){
				fall = true;
				AnimationPlayingRF.gameOver = true;
				AudioControllingScriptRF.audioControlling.ControllingAudio(3);
			}
		}
	}
	
	public virtual  void OnTriggerExit (Collider hit){
		if (hit.gameObject.tag == "Base"){
			isTouching = false;
			fall = false;
		}
	}
	
	public virtual  void Main() {
	}
}

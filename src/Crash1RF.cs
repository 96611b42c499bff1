using UnityEngine;
using System.Collections;

[System.Serializable]
public class Crash1RF : MonoBehaviour{
	public bool fall;
	public bool isTouching;
	int contacts;
	/// <summary>
	/// As a coroutine, the first physics step of a contact starts a one-second wait. The crash only
	/// counts if that contact with "Base" still holds when the wait ends.
	/// </summary>
	public virtual IEnumerator OnTriggerStay (Collider hit){
		if (hit.gameObject.tag == "Base" && !isTouching){
			isTouching = true;
			int contact = contacts;
			yield return new WaitForSeconds (1);
			// Leaving the trigger clears isTouching and ends the contact, so a brief touch of the
			// ground does not end the run, even if another touch follows within the second.
			if (isTouching && contact == contacts){
				fall = true;
				AnimationPlayingRF.gameOver = true;
				AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.PLAYERFALL);
			}
		}
	}
	
	public virtual  void OnTriggerExit (Collider hit){
		if (hit.gameObject.tag == "Base"){
			isTouching = false;
			fall = false;
			contacts++;
		}
	}
}

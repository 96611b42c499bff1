/*
 * Sets fall once an object tagged "PlayerBase" is still inside this trigger one second after a
 * physics step starts a wait; leaving the trigger clears both flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CrashRF : MonoBehaviour{
	public bool fall;
	public bool isTouching;
	/// <summary>
	/// No guard stops repeats, so every physics step spent in contact starts another one-second
	/// coroutine.
	/// </summary>
	public virtual IEnumerator OnTriggerStay (Collider hit){
		if (hit.gameObject.tag == "PlayerBase"){
			isTouching = true;
			yield return new WaitForSeconds (1);
			if (isTouching)
				fall = true;
		}
	}
	
	public virtual  void OnTriggerExit (Collider hit){
		if (hit.gameObject.tag == "PlayerBase"){
			isTouching = false;
			fall = false;
		}
	}
}

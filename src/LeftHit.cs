/*
 * Clicking this object sets the shared left-hit flag in AnimationPlayingRF.
 */
using UnityEngine;

public class LeftHit : MonoBehaviour {
	
	void Start(){
		
	}
	
	
	void OnMouseDown () {
	
		AnimationPlayingRF.hitLeft = true;
	}
	
	void Update () {

	}
}

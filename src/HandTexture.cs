/*
 * Clicking this object, when hits are enabled, sets both hit flags together, and a coroutine
 * clears them one second later.
 */
using UnityEngine;
using System.Collections;

public class HandTexture : MonoBehaviour {
		
    private void OnMouseDown () 
    {
		if(AnimationPlayingRF.enable_hit)
		{
	    	AnimationPlayingRF.hitRight = true;
	    	AnimationPlayingRF.hitLeft = true;
		
			StartCoroutine(wait());
		}
    }
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(1f);
		AnimationPlayingRF.hitRight = false;
	    AnimationPlayingRF.hitLeft = false;
	}
}

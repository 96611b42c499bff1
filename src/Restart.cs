/*
 * After game over, shows this button four seconds later; clicking it loads scene index 0.
 */
using UnityEngine;
using System.Collections;

public class Restart : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	// Starts a new coroutine on every frame that gameOver stays true.
	if(AnimationPlayingRF.gameOver)
		StartCoroutine(end());
	}
	
	IEnumerator end()
	{
		yield return new WaitForSeconds(4f);
		guiTexture.enabled = true;
	}
	
	void OnMouseDown () {
        Application.LoadLevel(0);
    }
	
}

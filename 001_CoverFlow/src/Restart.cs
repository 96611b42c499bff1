using UnityEngine;
using System.Collections;

public class Restart : MonoBehaviour {
	bool ended;

	void Start () {
	
	}
	
	void Update () {
	if(AnimationPlayingRF.gameOver && !ended)
		{ ended = true; StartCoroutine(end()); }
	}
	
	IEnumerator end()
	{
		yield return new WaitForSeconds(4f);
		guiTexture.enabled = true;
	}
	
	/// <summary>
	/// Loads scene index 0, the first scene in the build list.
	/// </summary>
	void OnMouseDown () {
        Application.LoadLevel(0);
    }
	
}

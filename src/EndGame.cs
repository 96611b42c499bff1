/*
 * When clicked, restores normal time scale and raises the end-screen flag, then after three
 * seconds requests an interstitial, loads AreaScene and shows the scroll view.
 */
using UnityEngine;
using System.Collections;

public class EndGame : MonoBehaviour {

	public bool end_game;
	public Transform facebookScrollview;

	void Awake () {
		// Hidden at startup so it appears only once the end-game coroutine finishes.
		if(facebookScrollview != null)
		{
			facebookScrollview.active = false;
		}


	}
	
	void Start () {
	}


	IEnumerator wait()
	{

		yield return new WaitForSeconds(3);
	 JCBridge.LaunchAdInterstitial();
	 Application.LoadLevel("AreaScene");
	 JCBridge.EndGame();
	  print("GAmeOve");
	 
	  if(facebookScrollview != null)
		{
			facebookScrollview.active = true;
		}
	}

	void OnMouseDown(){
		Time.timeScale = 1.0f;
		end_game = true;
		AnimationPlayingRF.displayEndScreen = true;
		StartCoroutine(wait());
	}
}

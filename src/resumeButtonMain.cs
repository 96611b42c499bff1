using UnityEngine;
using System.Collections;

//当暂停游戏时画面使用
//The screen used when the game is paused
[RequireComponent(typeof(GUITexture))]
[System.Serializable]
public class resumeButtonMain : MonoBehaviour
{
	//暂停画面的画面.
	//The screen for the game paused
	public GUITexture pauseScreen;

	//Restart（暂停时） 按钮
	//Restart(while paused) button
	public GUITexture RestartButton;

	//Home（暂停时）按钮
	//Home (while paused) button
	public GUITexture HomeButton;

	//按钮的移动Effect
	//Animation of the button flashing
	public pauseScript pauseScript;

	/// <summary>
	/// Index 0 is the pressed texture and index 1 is shown on release, so the array needs at least
	/// two entries.
	/// </summary>
	public Texture2D[] GUITextureGlow;

	public GUIText gamePaused;
	void OnMouseDown ()
	{
		guiTexture.texture = GUITextureGlow[0];
	}


	IEnumerator OnMouseUp ()
	{
		// The saved time scale is restored first so the 0.001 s wait can elapse. WaitForSeconds
		// does not advance at timeScale 0.
		Time.timeScale = pauseScript.TimeScaleBackUp;
		guiTexture.texture = GUITextureGlow[1];
		yield return new WaitForSeconds(0.001f);
		
		
		// Hides this resume button itself along with the pause overlays.
		guiTexture.enabled = false;
		
		
		//将Texture Assets 设为无效化
		//Disable Texture Assets
		pauseScreen.enabled = false;
		RestartButton.enabled = false;
		HomeButton.enabled = false;
		gamePaused.enabled = false;
		
		//Show the pause button again
		pauseScript.guiTexture.enabled = true;
		
		//时间流逝开始.
		//Start time flow at the time scale saved before pausing
		Time.timeScale = pauseScript.TimeScaleBackUp;
	}
}

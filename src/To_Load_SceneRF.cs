/*
 * A GUI button: pressing shows the glow texture and plays a click; releasing restores the normal
 * texture, shows the loading screen and text, sets Monitor.gameType to RoadFight and loads
 * Select_Mission.
 */
using UnityEngine;

public class To_Load_SceneRF : MonoBehaviour{

public GUITexture loadingScreen;
public GUIText loadingText;
public GUITexture playButton;

public Texture2D textureNormal;
public Texture2D textureGlow;

	// Use this for initialization
	void Start (){
	
	}
	void OnMouseUp()
	{
		guiTexture.texture = textureNormal;
       loadingScreen.enabled = true;
	   loadingText.text = ConstantStringsRF.Loading_Text;
       Monitor.gameType = Monitor.GameType.RoadFight;
       Application.LoadLevel("Select_Mission");
	}
	void OnMouseDown()
	{
		guiTexture.texture = textureGlow;
		AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BUTTONCLICK);
	}
}

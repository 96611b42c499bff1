using UnityEngine;


[System.Serializable]
public class Button_Help_loadRF : MonoBehaviour
{
	//normal and glow textures
	Texture2D textureNormal;
	public Texture2D textureGlow;
	
	//loading screens
	public GUITexture loadingScreen;
	public GUIText loadingText;
	
	//Start function called at startup
	void Start ()
	{
	//note normal texture
		textureNormal = (Texture2D) guiTexture.texture;
	}

	/// <summary>
	/// The loading screen and text are shown before the Help scene is loaded, because that scene
	/// replaces this one.
	/// </summary>
	void OnMouseUp ()
	{
		//revert texture
		guiTexture.texture = textureNormal;
		
		//enable loading screens
		loadingScreen.enabled = true;
		
		//setup loading text
		loadingText.text = ConstantStringsRF.Loading_Text;
		
		//Load help game scene
		Application.LoadLevel("Help");
		
		
	}
	
	void OnMouseDown ( )
	{
		//toggle glow texture
		guiTexture.texture = textureGlow;
		// Plays the button click on press.
		AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BUTTONCLICK);
	}
}

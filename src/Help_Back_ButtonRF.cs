using UnityEngine;



[System.Serializable]
public class Help_Back_ButtonRF : MonoBehaviour
{
	//simple Back button for help scene, returns to the first screen
	//by the way , this scene will load faster and I think , its not neccesarry to add load screen
	
	Texture2D textureNormal;
	public Texture2D textureGlow;
	
	
	void Start ()
	{
		textureNormal = (Texture2D) guiTexture.texture;
		
		
	}

	/// <summary>
	/// Restores the normal texture, then loads FirstScreen without showing any loading screen.
	/// </summary>
	void OnMouseUp ()
	{
		guiTexture.texture = textureNormal;
		
		
		
		Application.LoadLevel("FirstScreen");

	}
	
	void OnMouseDown ()
	{
		guiTexture.texture = textureGlow;
		// Plays the same button click as the help button.
		AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BUTTONCLICK);
	}
}

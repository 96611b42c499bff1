using UnityEngine;



[System.Serializable]
public class Button_RetryRF : MonoBehaviour
{
	public GUITexture LoadingScreen;
	
	public GUIText LoadingGUIText;
	
	
	
	Texture2D textureNormal;
	public Texture2D textureGlow;
	
	//retrieve normal texture
	void Start ()
	{
		textureNormal = (Texture2D) guiTexture.texture;
	}
	
	// On mouse up, restart the scene and switch normal texture
	void OnMouseUp ()
	{
		guiTexture.texture = textureNormal;
		
		LoadingScreen.enabled = true;
		
		LoadingGUIText.enabled = true;
		
		// timeScale carries across scene loads, so reloading from a paused state would otherwise
		// start frozen.
		Time.timeScale = 1;
		
		// Reloads the current scene by its index.
		Application.LoadLevel(Application.loadedLevel);
	}
	
	void OnMouseDown ()
	{
		guiTexture.texture = textureGlow;
	}
}

/*
 * Pulses the playButton GUITexture in a loop. Start saves the button's inset position and size,
 * computes a step of ten percent of each dimension and starts Flashing. Every 0.1 s Flashing
 * switches between easing the inset toward a smaller rectangle, shifted to stay centred, and
 * easing it back toward the saved rectangle. TimeScaleBackUp is read by resumeButtonMain when play
 * resumes.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(GUITexture))]
[System.Serializable]
public class pauseScript : MonoBehaviour
{
	public GUITexture playButton;

	private Texture2D textureNormal;
	private float ConstantPercentage ;
	private float height ;
	private float width ;
	private float ActualHeight ;
	private float ActualWidth ;
	
	private float ValueOfX ;
	private float ValueOfY ;
	 

	/// <summary>
	/// Holds the time scale saved for pausing; resumeButtonMain restores it.
	/// </summary>
	[System.NonSerialized]
	public static float TimeScaleBackUp ;
	
	public pauseScript()
	{
		ConstantPercentage = 10 ;
	}

	
	void Start()
	{
		textureNormal = (Texture2D)guiTexture.texture ;
		
		ValueOfX = playButton.guiTexture.pixelInset.x ;
		ValueOfY = playButton.guiTexture.pixelInset.y ;


		ActualHeight = playButton.guiTexture.pixelInset.height;
		ActualWidth = playButton.guiTexture.pixelInset.width;
		// For a 120-wide button, width = 120 * (10 / 100) = 12, so the pulse moves x by 6.
		height = ( playButton.guiTexture.pixelInset.height  * (ConstantPercentage/100));
		width = (  playButton.guiTexture.pixelInset.width * (ConstantPercentage/100));
		
		StartCoroutine("Flashing");
	}
	
	IEnumerator Flashing()
	{
		while(true)
		{
			Rect inset = playButton.guiTexture.pixelInset ;
			// Moving x and y by half the shrink keeps the button centred; Lerp with t = 10 *
			// Time.deltaTime covers only part of the distance each step, for example about 0.167
			// of it at 60 frames per second.
			inset.x  = Mathf.Lerp( inset.x  ,( ValueOfX + width/2) , 10*Time.deltaTime) ;		
			inset.y  = Mathf.Lerp( inset.y  ,( ValueOfY+ height/2) , 10*Time.deltaTime) ;	
			inset.height  = Mathf.Lerp( inset.height  ,( inset.height - height) , 10*Time.deltaTime) ;	
			inset.width  = Mathf.Lerp( inset.width  ,( inset.width - width) , 10*Time.deltaTime) ;	
			playButton.guiTexture.pixelInset = inset ;
			
			yield return new WaitForSeconds(0.1f);
			
			inset = playButton.guiTexture.pixelInset ;
			// The return half eases toward the saved x, y and size, so each cycle pulls the button
			// back toward its starting rectangle.
			inset.x  = Mathf.Lerp( inset.x  ,( ValueOfX ) , 10*Time.deltaTime) ;		
			inset.y  = Mathf.Lerp( inset.y  ,( ValueOfY) , 10*Time.deltaTime) ;	
			inset.height  = Mathf.Lerp( inset.height  ,( ActualHeight) , 10*Time.deltaTime) ;	
			inset.width  = Mathf.Lerp( inset.width  ,( ActualWidth) , 10*Time.deltaTime) ;	
			playButton.guiTexture.pixelInset = inset ;
			
			yield return new WaitForSeconds(0.1f);
			
		}
		
		
	}
}

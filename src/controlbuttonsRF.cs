/*
 * Reads touches each frame and turns presses on the on-screen brake, accelerate and arrow
 * GUITextures into the shared values Constant_InitRF.HorizontalKey (-1 brake, 1 accelerate) and
 * Constant_InitRF.SteerValue (1 right, -1 left), showing a glow texture while a button is held.
 * Start chooses which buttons are visible from PlayerCar_ScriptRF.MobileControls and saves their
 * normal textures. A touch that ends or is cancelled over a button zeroes that button's value at
 * once. On frames with no touches, a delayed reset is started through waitBeforeChangingToZero,
 * and a later press can cancel it through changeToZero.
 */
using UnityEngine;
using System.Collections;


//Handling of Control Buttons in RF./////


[System.Serializable]
public class controlbuttonsRF : MonoBehaviour
{
	public GUITexture brake_button;
	public GUITexture accelerate_button;
	public GUITexture LeftArrowButton;
	public GUITexture RightArrowButton;
	
	private Texture2D LeftSideButton_normal;
	public Texture2D leftSideButton_glow;
	private Texture2D RightSideButton_normal;
	public Texture2D RightSideButton_glow;
	
	Texture2D brake_buttonnormal;
	public Texture2D brake_buttonglow;
	Texture2D accelerate_buttonnormal;
	public Texture2D accelerate_buttonglow;
	
	bool notExecuted = true;
	
	/// <summary>
	/// This flag lets a pending reset go ahead; any Began or Moved touch on an enabled button
	/// clears it.
	/// </summary>
	bool changeToZero;
	
	void Start ()
	{
		// Mode 0 hides all four buttons, 1 shows only brake and accelerate, and 2 shows all four;
		// any other value leaves the enabled states as set in the scene.
		if(PlayerCar_ScriptRF.MobileControls==0)
		{
			brake_button.enabled = false;
			accelerate_button.enabled = false;
			LeftArrowButton.enabled = false;
			RightArrowButton.enabled = false;
		}
		
		else if(PlayerCar_ScriptRF.MobileControls==1)
		{
			brake_button.enabled = true;
			accelerate_button.enabled = true;
			LeftArrowButton.enabled = false;
			RightArrowButton.enabled = false;
		}
		
		else if(PlayerCar_ScriptRF.MobileControls==2)
		{
			brake_button.enabled = true;
			accelerate_button.enabled = true;
			LeftArrowButton.enabled = true;
			RightArrowButton.enabled = true;
		}
		
		// Normal textures are read from all four buttons, hidden or not, so each texture must be a
		// Texture2D or the cast throws.
		brake_buttonnormal = (Texture2D)brake_button.texture;
		accelerate_buttonnormal = (Texture2D)accelerate_button.texture;
		RightSideButton_normal = (Texture2D)RightArrowButton.texture;
		LeftSideButton_normal = (Texture2D)LeftArrowButton.texture;
		
	}
	
	/// <summary>
	/// Runs after every frame with no touches. HorizontalKey and SteerValue are cleared and the
	/// buttons shown normal only if no press set changeToZero back to false during the 0.05 s
	/// wait, so a finger lifted off a button's area releases it too.
	/// </summary>
	IEnumerator waitBeforeChangingToZero()
	{
		yield return new WaitForSeconds(0.05f);
		
		if(changeToZero==true)
		{
			Constant_InitRF.HorizontalKey = 0;
			Constant_InitRF.SteerValue = 0;
			brake_button.texture = brake_buttonnormal;
			accelerate_button.texture = accelerate_buttonnormal;
			RightArrowButton.texture = RightSideButton_normal;
			LeftArrowButton.texture = LeftSideButton_normal;
		}
	}
	
	bool allowToChangeY = true;
	
	IEnumerator allowToChangeYEnable()
	{
		yield return new WaitForSeconds(0.025f);
		
		allowToChangeY = true;
	}
	
	void Update () 
	{
		

		var nbTouches = Input.touchCount;

		
		

		if (nbTouches > 0)
		{
			
			
			
			// A touch outside every button changes nothing, so a finger that slides off a held
			// button keeps its value until every finger lifts.
			for(var t = 0 ; t < Input.touchCount ; t ++) 
			{
				 Touch touch = Input.GetTouch(t);
			
			
				// The else-if chain gives each touch to at most one button, checked in the order
				// brake, accelerate, right, left; a hidden button fails its test, and the touch
				// falls through to the next check.
				if(brake_button.HitTest(touch.position) && brake_button.enabled)
				{
					// Began and Moved are handled alike, so a finger sliding onto the button also
					// presses it; Stationary touches change nothing and keep the last value.
					if(touch.phase==TouchPhase.Began)
					{
						brake_button.texture = brake_buttonglow ;
						changeToZero = false ;
						Constant_InitRF.HorizontalKey = -1;
					}
					
					
					else if(touch.phase==TouchPhase.Ended)
					{
						// Lifting or cancelling the touch over the button releases it at once,
						// without waiting for the no-touch reset.
						brake_button.texture = brake_buttonnormal;
						Constant_InitRF.HorizontalKey = 0;
					}
					
					else if(touch.phase==TouchPhase.Canceled)
					{
						brake_button.texture = brake_buttonnormal;
						Constant_InitRF.HorizontalKey = 0;
					}
					else if(touch.phase==TouchPhase.Moved)
					{
						brake_button.texture = brake_buttonglow ;
						changeToZero = false ;
						Constant_InitRF.HorizontalKey = -1;
					}
				
				}
				
				/////Accelerate Button/////
				else if(accelerate_button.HitTest(touch.position) && accelerate_button.enabled)
				{
					if(touch.phase==TouchPhase.Began)
					{
						accelerate_button.texture = accelerate_buttonglow ;
						changeToZero = false ;
						// Accelerate writes the same HorizontalKey as brake with the opposite
						// sign, so when both are pressed, the touch with the higher index in this
						// frame's loop decides the value.
						Constant_InitRF.HorizontalKey = 1;
					}
					
					
					else if(touch.phase==TouchPhase.Ended)
					{
						accelerate_button.texture = accelerate_buttonnormal;
						Constant_InitRF.HorizontalKey = 0;
					}
					
					else if(touch.phase==TouchPhase.Canceled)
					{
						accelerate_button.texture = accelerate_buttonnormal;
						Constant_InitRF.HorizontalKey = 0;
					}
					else if(touch.phase==TouchPhase.Moved)
					{
						accelerate_button.texture = accelerate_buttonglow ;
						changeToZero = false ;
						Constant_InitRF.HorizontalKey = 1;
					}
				
				}
				
				else if(RightArrowButton.HitTest(touch.position) && RightArrowButton.enabled)
				{
					if(touch.phase==TouchPhase.Began)
					{
						RightArrowButton.texture = RightSideButton_glow ;
						changeToZero = false ;
						// Steering writes SteerValue, which is separate from HorizontalKey, so one
						// finger can steer while another brakes or accelerates.
						Constant_InitRF.SteerValue = 1;
					}
					
					
					else if(touch.phase==TouchPhase.Ended)
					{
						RightArrowButton.texture = RightSideButton_normal;
						Constant_InitRF.SteerValue = 0;
					}
					
					else if(touch.phase==TouchPhase.Canceled)
					{
						RightArrowButton.texture = RightSideButton_normal ;
						Constant_InitRF.SteerValue = 0;
					}
					else if(touch.phase==TouchPhase.Moved)
					{
						RightArrowButton.texture = RightSideButton_glow;
						changeToZero = false ;
						Constant_InitRF.SteerValue = 1;
					}
				
				}
				
				else if(LeftArrowButton.HitTest(touch.position) && LeftArrowButton.enabled)
				{
					if(touch.phase==TouchPhase.Began)
					{
						LeftArrowButton.texture = leftSideButton_glow ;
						changeToZero = false ;
						Constant_InitRF.SteerValue = -1;
					}
					
					
					else if(touch.phase==TouchPhase.Ended)
					{
						LeftArrowButton.texture = LeftSideButton_normal;
						Constant_InitRF.SteerValue = 0;
					}
					
					else if(touch.phase==TouchPhase.Canceled)
					{
						LeftArrowButton.texture = LeftSideButton_normal ;
						Constant_InitRF.SteerValue = 0;
					}
					else if(touch.phase==TouchPhase.Moved)
					{
						LeftArrowButton.texture = leftSideButton_glow;
						changeToZero = false ;
						Constant_InitRF.SteerValue = -1;
					}
				
				}
				
			}
		}
		
		else
		{
			
			// A new coroutine starts on every frame with no touches, and each one checks
			// changeToZero when it finishes.
			changeToZero = true ;
			// A Began or Moved press made before a pending reset finishes cancels that reset,
			// unless a later frame with no touches sets the flag again first.
			StartCoroutine(waitBeforeChangingToZero());
		}
		
	}
	
	
}

/*
 * Turns a UI element with a RawImage into a touch- and mouse-driven button. Each frame, Update
 * tests the pointer against a screen rectangle, raises virtual hooks for down, enter, hold, up,
 * click and exit, swaps the image texture for each state, and shrinks the element with iTween
 * while it is pressed. Subclasses override the On* hooks rather than Unity's messages, because
 * Awake, Start and Update call OnAwake, OnStart and OnUpdate themselves. The iPhone, Android and
 * WP8 branches run the same touch logic, and every other platform uses the Fire1 input and the
 * mouse position. Two static flags are shared by every instance and are reset whenever any
 * instance starts.
 */
using UnityEngine;
using UnityEngine.UI;
public class ButtonListener : MonoBehaviour {
	public Texture heldTexture;

	/// <summary>
	/// Start fills the release states (up, clicked, exit) from the RawImage's initial texture and
	/// the pressed states (enter, down, hold) from heldTexture. A null entry leaves the current
	/// texture in place when its state fires.
	/// </summary>
	protected Texture buttonEnter, buttonDown, buttonHold, buttonClicked, buttonUp, buttonExit;
	float ActualHeight;
	float ActualWidth;
	float ActualX;
	float ActualY;
	Vector3 PositionBackUp;
	Vector3 ActualScale;
	RectTransform rectTransform;
	protected RawImage imageComponent;
	protected bool isEnabled = true;

	int heldStatus;
	static int globalHeldStatus;
	/// <summary>
	/// Set to 1 when, in this frame, the pointer counts as pressing inside the button. It is
	/// cleared at the top of each Update and read by the state transition after the platform
	/// switch.
	/// </summary>
	int isRecting;
	/// <summary>
	/// 1 while the button is in its pressed state. Only the transition block after the switch sets
	/// it, and a release inside the rect or the pointer leaving clears it.
	/// </summary>
	int isSelected;
	/// <summary>
	/// Set together with isSelected on press but cleared only on release, so OnButtonUp fires once
	/// per press even if the pointer had already left.
	/// </summary>
	int wasSelected;
	/// <summary>
	/// 1 between a Fire1 press and its release, wherever the press landed. Only the mouse path uses
	/// it.
	/// </summary>
	int mouseStatus;
	/// <summary>
	/// Static, so one value is shared by every ButtonListener. Update sets it when a touch or click
	/// lands on any button and clears it when no finger is down or Fire1 is released.
	/// </summary>
	static int isSomeoneSelected;
	public bool scaleOnHold = true;
	float ConstantPercentage = 5.5f;
	void Awake(){
		OnAwake ();
	
	}
	void Start () {
		imageComponent = gameObject.transform.GetComponent (typeof(RawImage)) as RawImage;

		if (imageComponent != null && imageComponent.texture != null) {
			buttonUp = imageComponent.texture;
			buttonClicked = buttonUp;
			buttonExit = buttonUp;
		}
		
		if (heldTexture != null) {
			buttonEnter = heldTexture;
			buttonDown = heldTexture;
			buttonHold = heldTexture;
			
			
		}
		
		// Start on every instance clears the static flags too, so a button created mid-press
		// resets the shared state.
		heldStatus = 0;
		globalHeldStatus = 0;
		isSelected = 0;
		isSomeoneSelected = 0;
		mouseStatus = 0;
		
		
		// The size is captured once from sizeDelta times localScale, so later resizing or
		// rescaling is not reflected in the hit rect. Example: sizeDelta 200x80 at scale 1.5 gives
		// a 300x120 hit rect.
		rectTransform = gameObject.transform as RectTransform;
		// Kept as the scale to restore after the press shrink.
		ActualScale =rectTransform.localScale;
		
		ActualWidth = rectTransform.sizeDelta.x * ActualScale.x;
		ActualHeight = rectTransform.sizeDelta.y * ActualScale.y;
		
		ActualX =	rectTransform.position.x;
		ActualY =	rectTransform.position.y;
		
	
		OnStart ();
	}
	
		
	// Update is called once per frame
	void Update () {
		
		// The hit rect is centred on the current position, so it follows the button when it moves,
		// and it is compared directly against touch and mouse positions. With position (400,300)
		// and a 300x120 size, it spans x 250 to 550 and y 240 to 360.
		Rect buttonRect = new Rect (rectTransform.position.x - ActualWidth/2,rectTransform.position.y - ActualHeight/2, ActualWidth, ActualHeight);
		
		Vector2 actualPos = new Vector2 (0, 0);
		isRecting = 0;
		// When disabled, input is skipped and isRecting stays 0, so a held button is released
		// through the exit path below.
		if (isEnabled) switch (Application.platform) {
		case RuntimePlatform.IPhonePlayer:
			int numberFingerTouched = Input.touchCount;
			if (numberFingerTouched > 0) {
				
				// Every touch is checked, and any finger that qualifies sets isRecting. A finger
				// that began outside never presses this button.
				for (int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch (i);
					actualPos = touch.position; 
					// A touch that starts inside presses the button and sets the shared flag that
					// later Stationary and Moved phases require.
					if (touch.phase == TouchPhase.Began && buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y))) {
						
							isRecting = 1;
							isSomeoneSelected = 1;
						OnButtonDown();
                            if (buttonDown != null)
                            {
                                imageComponent.texture = buttonDown;
                            }
						
					}
					if (touch.phase == TouchPhase.Stationary && buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSomeoneSelected == 1) {
							isRecting = 1;
					}
		
					// OnButtonEnter and the enter texture fire on every frame a finger moves
					// inside, not only on the frame it crosses in.
					if (touch.phase == TouchPhase.Moved && buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSomeoneSelected == 1) {
						
							isRecting = 1;
						
						
						
						OnButtonEnter();
						if(buttonEnter != null)
						{
							imageComponent.texture = buttonEnter;
						}
					}
		
		
					// On release, OnButtonUp runs first if a press was recorded. A click also
					// needs the finger to end inside with isSelected set, which only the
					// transition block of an earlier frame does, so a touch that begins and ends
					// within one frame gives no click.
					if (touch.phase == TouchPhase.Ended) {
						if(wasSelected==1)
						{
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp !=null)
							{
								imageComponent.texture = buttonUp;
							}
						}
						// Clearing isSelected here keeps the transition block below from also
						// firing OnButtonExit after a click. A release outside leaves isSelected
						// set, so that block exits instead.
						if (buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSelected == 1) {
							isSelected = 0;
							if (scaleOnHold) {
								iTween.Stop (gameObject);
								iTween.ScaleTo (gameObject, iTween.Hash ("scale", ActualScale, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked ();
							
							if(buttonClicked != null)
							{
								imageComponent.texture = buttonClicked;
							}
						}
					}
		
					// A cancelled touch is handled exactly like an ended one, including the click
					// when it ends inside.
					if (touch.phase == TouchPhase.Canceled) {
							if(wasSelected==1)
							{
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp !=null)
							{
								imageComponent.texture = buttonUp;
							}
						}
						if (buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSelected == 1) {
							isSelected = 0;
							if (scaleOnHold) {
								iTween.Stop (gameObject);
								iTween.ScaleTo (gameObject, iTween.Hash ("scale", ActualScale, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked ();
							
							if(buttonClicked != null)
							{
								imageComponent.texture = buttonClicked;
							}
						}
					}
				}
				
			} else {
				// With no fingers down the shared flag drops, so Stationary or Moved touches
				// cannot keep any button pressed.
				isSomeoneSelected = 0;
			}


			break;
		// The Android and WP8 branches repeat the iPhone touch logic line for line, so a change to
		// one branch must be copied to the other two.
		case RuntimePlatform.Android:
			numberFingerTouched = Input.touchCount;
			if (numberFingerTouched > 0) {
				
				for (int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch (i);
					actualPos = touch.position; 
					if (touch.phase == TouchPhase.Began && buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y))) {
						
						isRecting = 1;
						isSomeoneSelected = 1;
						OnButtonDown();
						if(buttonDown != null)
						{
							imageComponent.texture = buttonDown;
						}
						
					}
					if (touch.phase == TouchPhase.Stationary && buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSomeoneSelected == 1) {
						isRecting = 1;
					}
					
					if (touch.phase == TouchPhase.Moved && buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSomeoneSelected == 1) {
						
						isRecting = 1;
						
						
						
						OnButtonEnter();
						if(buttonEnter != null)
						{
							imageComponent.texture = buttonEnter;
						}
					}
					
					
					if (touch.phase == TouchPhase.Ended) {
						if(wasSelected==1)
						{
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp !=null)
							{
								imageComponent.texture = buttonUp;
							}
						}
						if (buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSelected == 1) {
							isSelected = 0;
							if (scaleOnHold) {
								iTween.Stop (gameObject);
								iTween.ScaleTo (gameObject, iTween.Hash ("scale", ActualScale, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked ();
							
							if(buttonClicked != null)
							{
								imageComponent.texture = buttonClicked;
							}
						}
					}
					
					if (touch.phase == TouchPhase.Canceled) {
						if(wasSelected==1)
						{
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp !=null)
							{
								imageComponent.texture = buttonUp;
							}
						}
						if (buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSelected == 1) {
							isSelected = 0;
							if (scaleOnHold) {
								iTween.Stop (gameObject);
								iTween.ScaleTo (gameObject, iTween.Hash ("scale", ActualScale, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked ();
							
							if(buttonClicked != null)
							{
								imageComponent.texture = buttonClicked;
							}
						}
					}
				}
				
			} else {
				isSomeoneSelected = 0;
			}	
			
			break;
		case RuntimePlatform.WP8Player:
			numberFingerTouched = Input.touchCount;
			if (numberFingerTouched > 0) {
				
				for (int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch (i);
					actualPos = touch.position; 
					if (touch.phase == TouchPhase.Began && buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y))) {
						
						isRecting = 1;
						isSomeoneSelected = 1;
						OnButtonDown();
						if(buttonDown != null)
						{
							imageComponent.texture = buttonDown;
						}
						
					}
					if (touch.phase == TouchPhase.Stationary && buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSomeoneSelected == 1) {
						isRecting = 1;
					}
					
					if (touch.phase == TouchPhase.Moved && buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSomeoneSelected == 1) {
						
						isRecting = 1;
						
						
						
						OnButtonEnter();
						if(buttonEnter != null)
						{
							imageComponent.texture = buttonEnter;
						}
					}
					
					
					if (touch.phase == TouchPhase.Ended) {
						if(wasSelected==1)
						{
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp !=null)
							{
								imageComponent.texture = buttonUp;
							}
						}
						if (buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSelected == 1) {
							isSelected = 0;
							if (scaleOnHold) {
								iTween.Stop (gameObject);
								iTween.ScaleTo (gameObject, iTween.Hash ("scale", ActualScale, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked ();
							
							if(buttonClicked != null)
							{
								imageComponent.texture = buttonClicked;
							}
						}
					}
					
					if (touch.phase == TouchPhase.Canceled) {
						if(wasSelected==1)
						{
							OnButtonUp();
							wasSelected = 0;
							if(buttonUp !=null)
							{
								imageComponent.texture = buttonUp;
							}
						}
						if (buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y)) && isSelected == 1) {
							isSelected = 0;
							if (scaleOnHold) {
								iTween.Stop (gameObject);
								iTween.ScaleTo (gameObject, iTween.Hash ("scale", ActualScale, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
							}
							OnButtonClicked ();
							
							if(buttonClicked != null)
							{
								imageComponent.texture = buttonClicked;
							}
						}
					}
				}
				
			} else {
				isSomeoneSelected = 0;
			}	
			break;
		default:

			
			actualPos = Input.mousePosition;

			// While pressed, the button stays pressed by default. Only the leave test below clears
			// isRecting, so the state holds between frames even when the mouse does not move.
			if(isSelected == 1)
			{
				 isRecting = 1;
			}

			// mouseStatus is set on any Fire1 press, but this button only presses if the click
			// lands inside its rect.
			if (Input.GetButtonDown ("Fire1")) {

				mouseStatus = 1;
				
				if(buttonRect.Contains(new Vector2(actualPos.x,actualPos.y)))
				{
					isRecting = 1;
					
					isSomeoneSelected = 1;
					OnButtonDown();
					if(buttonDown != null)
					{
						imageComponent.texture = buttonDown;
					}
				}

			

			}
			
			
			// Release always drops isRecting, so a press that does not click ends through
			// OnButtonExit below. The shared flag is cleared after the click test.
			if (Input.GetButtonUp ("Fire1")) {
				mouseStatus = 0;
				isRecting = 0;
				
				if(wasSelected==1)
				{
					OnButtonUp();
					wasSelected = 0;
					if(buttonUp !=null)
					{
						imageComponent.texture = buttonUp;
					}
				}
				if(buttonRect.Contains(new Vector2(actualPos.x,actualPos.y)) && isSelected == 1)
				{
					isSelected = 0;
					if(scaleOnHold)
					{
						iTween.Stop(gameObject);
					iTween.ScaleTo(gameObject,iTween.Hash("scale",ActualScale,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
					}
					OnButtonClicked ();
					
					if(buttonClicked != null)
					{
						imageComponent.texture = buttonClicked;
					}
				
				}
				
				
				isSomeoneSelected = 0;
				
			}
			
			// While Fire1 is held and some button has been pressed, leaving the rect clears
			// isRecting. Entering it with isRecting 0 fires OnButtonEnter and presses again; this
			// also happens when dragging onto this button from another one, since the flag is
			// shared.
			if (mouseStatus == 1 && isSomeoneSelected == 1) {
				
				if (buttonRect.Contains (new Vector2 (actualPos.x, actualPos.y))  && isRecting ==0) {
					
					isRecting = 1;
					
					
					
					OnButtonEnter();
					if(buttonEnter != null)
					{
						imageComponent.texture = buttonEnter;
					}
				}
				
				if(!buttonRect.Contains(new Vector2(actualPos.x,actualPos.y)) && isRecting == 1){
					isRecting = 0;
				}
				
			}
			break;
		}

		// Cancels the press if the button has moved more than 2 units since it was pressed. For
		// example, moving from (400,300) to (400,303) is 3 units, so the button exits instead of
		// clicking. A pointer still held inside presses it again on a later frame with a new saved
		// position.
		if (wasSelected == 1) {
			if(Vector3.Distance(PositionBackUp,rectTransform.position) > 2f)
			{
				isRecting = 0;
			}
			
		}
		
		// Press transition: entering the selected state saves the position for the drift check and
		// shrinks the element to 80% of its original scale over 0.7 s.
		if (isRecting == 1) {
		
			if(isSelected == 0)
			{
				isSelected = 1;
				wasSelected = 1;
				PositionBackUp = rectTransform.position;
				if(scaleOnHold)
				{
					iTween.Stop(gameObject);
					iTween.ScaleTo(gameObject,iTween.Hash("scale",ActualScale * 0.8f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
				}
				
			}
			
			
		}else{
			
			
			// Exit transition, reached when the pointer left, was released outside, or the drift
			// check fired. The scale is restored and OnButtonExit runs.
			if(isSelected == 1)
			{
				
				isSelected = 0;
				if(scaleOnHold)
				{
					iTween.Stop(gameObject);
					iTween.ScaleTo(gameObject,iTween.Hash("scale",ActualScale,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
				}
				OnButtonExit();
				if(buttonExit != null){
					imageComponent.texture = buttonExit;
					
				}
				
			
			
		}
			
		}
		
		
		
		
		
		// Runs every frame while pressed, after the transition, so OnButtonHold also fires on the
		// press frame.
		if (isSelected == 1) {
			
			OnButtonHold();
				if(buttonHold != null){
					imageComponent.texture = buttonHold;
					
				}
			
			
		}
		// Subclass per-frame hook, called after all button events.
		OnUpdate ();
	}
	/// <summary>
	/// Empty hooks for subclasses. This class never calls respondToButtonClick.
	/// </summary>
	public virtual void OnAwake(){}
	public virtual void OnStart(){}
	public virtual void OnUpdate(){}
	public virtual void OnButtonEnter(){}
	public virtual void OnButtonDown(){}
	public virtual void OnButtonHold(){}
	public virtual void OnButtonClicked(){}
	public virtual void OnButtonUp(){}
	public virtual void OnButtonExit(){}
	public virtual void respondToButtonClick(){}
}

/*
 * Shows a short knockout popup. Update watches the shared static flag Constant_Init.knockOut,
 * clears it, and starts MoveUp. MoveUp shows the label with Constant_Init.knockedOutCarName, moves
 * it 120 units up over one second, then puts it back and hides it. Start has to run first, so that
 * the resting position is saved and the label starts hidden.
 */
using UnityEngine;
using System.Collections;
using System;

using UnityEngine.UI;

[Serializable]
public class ChangePlayerColor : MonoBehaviour
{
	public Renderer[] playerRenderer;
	public Renderer[] bikeRenderer;
	public Texture2D[] playerTexture;
	public Texture2D[] bikeTexture;

	public AKLabel label11;
    public Transform timePopUpLabel;

    float fontSize= 2;
    public Text label_knockOut;

    [NonSerialized]
    public static Vector3 actualPos;
    /// <summary>
    /// This is 1 while a popup runs and 0 when idle.
    /// </summary>
    int popUpActive = 0;
   


    public void Start() {
        if (label_knockOut != null) {
            label11 = new AKLabel(timePopUpLabel, new Vector2(-500, -500), "S+100", fontSize);

            // MoveUp uses this saved position to put the label back after the tween.
            actualPos = label_knockOut.rectTransform.position;

            label_knockOut.gameObject.SetActive(false);
        }

	}

    // Update is called once per frame
    public void Update()
    {
        // popUpActive blocks a second popup until MoveUp resets it; clearing knockOut consumes this
        // event.
        if (Constant_Init.knockOut && popUpActive == 0) {
            popUpActive = 1;
            Constant_Init.knockOut = false;
            if (label_knockOut != null)
                StartCoroutine(MoveUp());
		}
    }

    public IEnumerator MoveUp() {
        label_knockOut.gameObject.SetActive(true);
        label_knockOut.text = Constant_Init.knockedOutCarName;
        // The target is 120 units above the current y, and the move is linear over 1 second, which
        // matches the wait below.
        iTween.MoveTo(label_knockOut.gameObject, iTween.Hash("position", new Vector3(
            label_knockOut.rectTransform.position.x, label_knockOut.rectTransform.position.y + 120, label_knockOut.rectTransform.position.z), "time", 1, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1);
       
        // If the position were not reset, each later popup would start 120 units higher.
        label_knockOut.rectTransform.position = actualPos;
        label_knockOut.gameObject.SetActive(false);

        popUpActive = 0;

    }
}

/*
 * Sets up a race level's on-screen display from inspector options. It derives the level number
 * from the scene name, saves it, sets race-mode flags on Monitor, and shows and stacks the
 * knockout, time and position texts. Awake registers the static instance and clears the mode flags
 * before Start sets them again. Start then runs LevelNameDisplay, a coroutine that shows the level
 * number and a tip and fades the overlay images, while LateUpdate refreshes the knockout counter
 * every frame from Monitor's counts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
[System.Serializable]
public class NewFeatures : MonoBehaviour
{
    public bool jumpButton;
    public bool display_knockOut = false;
    public bool display_Time = false;
    public bool display_Position = false;
    public SelectLevelName selectLevelName;
    float[] pos = new float[4];

    [System.NonSerialized]
    public static float arrangedPos;
    [System.NonSerialized]
    public static NewFeatures delegateObj;

    public void Awake()
    {
        // Mode flags are cleared so none carries over from an earlier level; Start sets only the
        // one matching selectLevelName.
        delegateObj = this;
        Monitor.isOneOnOneRace = false;
        Monitor.isKnockOut = false;
    }
    public IEnumerator Start()
    {
        string levelName = Application.loadedLevelName;
        // Keeps only the digits of the scene name, so a scene named Level12 yields 12; the name
        // must contain digits for the parse to succeed.
        string levelDigits = System.Text.RegularExpressions.Regex.Replace(levelName, "[^0-9]", "");
        var levelNumber = int.Parse(levelDigits);
        Constant_Init.LevelSelection = levelNumber;
        print(JCBridge.strLastLevelPlayed);
        // The level number is stored under the racing key so it can be read back in a later
        // session.
        PlayerPrefs.SetInt(JCBridge.strLastLevelPlayedRacing, Constant_Init.LevelSelection);

        if (selectLevelName == SelectLevelName.oneOnOne)
            Monitor.isOneOnOneRace = true;
        if (selectLevelName == SelectLevelName.knockOutRace)
            Monitor.isKnockOut = true;

        // The knockout count restarts at zero each level; LateUpdate shows it against
        // Monitor.totalOpponent.
        Monitor.knouckOutOpponent = 0;
        // Waits once, for 0.1 seconds, when row 1 is still 0 so Monitor can fill its row heights;
        // the positions are then used as they stand.
        if (Monitor.arrangedPos[1] == 0)
            yield return new WaitForSeconds(0.1f);
        print("Monitor.arrangedPos" + Monitor.arrangedPos[1]);
        // The default layout puts knockout, time and position on rows 1, 2 and 3; only the y
        // coordinate changes.
        Monitor.delegateObject.textDisKnockOut.rectTransform.position = new Vector3(Monitor.delegateObject.textDisKnockOut.transform.position.x, Monitor.arrangedPos[1], Monitor.delegateObject.textDisKnockOut.transform.position.z);
        Monitor.delegateObject.textDisTime.rectTransform.position = new Vector3(Monitor.delegateObject.textDisTime.transform.position.x, Monitor.arrangedPos[2], Monitor.delegateObject.textDisTime.transform.position.z);
        Monitor.delegateObject.textDisPosition.rectTransform.position = new Vector3(Monitor.delegateObject.textDisPosition.transform.position.x, Monitor.arrangedPos[3], Monitor.delegateObject.textDisPosition.transform.position.z);

        // All three are hidden first so only the texts flagged in the inspector end up visible.
        Monitor.delegateObject.textDisTime.gameObject.SetActive(false);
        Monitor.delegateObject.textDisPosition.gameObject.SetActive(false);
        Monitor.delegateObject.textDisKnockOut.gameObject.SetActive(false);

        if (display_knockOut)
            Monitor.delegateObject.textDisKnockOut.gameObject.SetActive(true);
        if (display_Time)
            Monitor.delegateObject.textDisTime.gameObject.SetActive(true);
        if (display_Position)
            Monitor.delegateObject.textDisPosition.gameObject.SetActive(true);
        // Visible texts move up to close gaps: with time and position shown but not knockout, time
        // goes to row 1 and position to row 2, while knockout always stays on row 1.
        if (display_knockOut && display_Time && display_Position)
            print("Dont set any position");
        else if (display_knockOut && display_Time)
        {
            // Time is already on row 2 from the default layout, so this keeps it there under
            // knockout.
            Monitor.delegateObject.textDisTime.rectTransform.position = new Vector3(Monitor.delegateObject.textDisTime.transform.position.x, Monitor.arrangedPos[2], Monitor.delegateObject.textDisTime.transform.position.z);
        }
        else if (display_knockOut && display_Position)
        {
            // Position moves up from row 3 to row 2, under knockout.
            Monitor.delegateObject.textDisPosition.rectTransform.position = new Vector3(Monitor.delegateObject.textDisPosition.transform.position.x, Monitor.arrangedPos[2], Monitor.delegateObject.textDisPosition.transform.position.z);
        }
        else if (display_Time && display_Position)
        {
            Monitor.delegateObject.textDisTime.rectTransform.position = new Vector3(Monitor.delegateObject.textDisTime.transform.position.x, Monitor.arrangedPos[1], Monitor.delegateObject.textDisTime.transform.position.z);
            Monitor.delegateObject.textDisPosition.rectTransform.position = new Vector3(Monitor.delegateObject.textDisPosition.transform.position.x, Monitor.arrangedPos[2], Monitor.delegateObject.textDisPosition.transform.position.z);
        }
        else if (display_Time)
        {
            Monitor.delegateObject.textDisTime.rectTransform.position = new Vector3(Monitor.delegateObject.textDisTime.transform.position.x, Monitor.arrangedPos[1], Monitor.delegateObject.textDisTime.transform.position.z);
        }
        else if (display_Position)
        {
            // Shown alone, position takes row 1.
            Monitor.delegateObject.textDisPosition.rectTransform.position = new Vector3(Monitor.delegateObject.textDisPosition.transform.position.x, Monitor.arrangedPos[1], Monitor.delegateObject.textDisPosition.transform.position.z);
        }


        // Enum values not listed here leave the level name text unchanged.
        switch (selectLevelName)
        {
            case SelectLevelName.oneOnOne:         
                Monitor.delegateObject.textLevelName.text = "One On One";
                print("SElected LEvel");
                break;
            case SelectLevelName.fivePlayerRace:
                Monitor.delegateObject.textLevelName.text = "5 Player Race";
                break;
            case SelectLevelName.knockOutRace:
                Monitor.delegateObject.textLevelName.text = "KnockOut Race";
                break;
            case SelectLevelName.NitroBoost:
                Monitor.delegateObject.textLevelName.text = "Nitro Space Boost";
                break;
            case SelectLevelName.TimeTrial:
                Monitor.delegateObject.textLevelName.text = "Time Trial";
                break;
            case SelectLevelName.ObstacleJumpRace:
                Monitor.delegateObject.textLevelName.text = "Obstacle Jump Race";
                break;
        }
        StartCoroutine(LevelNameDisplay());
        // Only the object named PlayerCar sets the jump button, so other cars carrying this
        // component leave it alone.
        if (this.gameObject.name == "PlayerCar" && jumpButton == true)
            Monitor.delegateObject.jumpButton.gameObject.SetActive(true);
        else if (this.gameObject.name == "PlayerCar" && jumpButton == false)
            Monitor.delegateObject.jumpButton.gameObject.SetActive(false);
    }
    public void LateUpdate()
    {
        // The text is rebuilt every frame, so changes to Monitor's counts appear with no other
        // call.
        Monitor.delegateObject.textDisKnockOut.text = "knock Out : " + Monitor.knouckOutOpponent + "/" + Monitor.totalOpponent;
    }
    /// <summary>
    /// Shows the level number and tip for 4 seconds, then the tip alone for 1 more second, then
    /// fades the images.
    /// </summary>
    public IEnumerator LevelNameDisplay()
    {
        for (var t = 0; t < Monitor.delegateObject.fadeOutText.Length; t++)
            Monitor.delegateObject.fadeOutText[t].enabled = true;
        // The images start fully opaque, so the fade below always begins from alpha 1.
        if (Monitor.delegateObject.fadeOutImages.Length > 0)
        {
            for (var i = 0; i < Monitor.delegateObject.fadeOutImages.Length; i++)
            {
                var color = Monitor.delegateObject.fadeOutImages[i].color;
                color.a = 1;
                Monitor.delegateObject.fadeOutImages[i].color = color;
            }
        }
        var tips = "\nTip:  Use breaks to Control Speed \n Tilt Device to Steer Left Right";
        Monitor.delegateObject.textLevelNum.enabled = true;
        Monitor.delegateObject.textLevelNum.text = "Level " + Constant_Init.LevelSelection;
        Monitor.delegateObject.tipText.enabled = true;
        Monitor.delegateObject.tipText.text = tips;
        yield return new WaitForSeconds(4);
        Monitor.delegateObject.textLevelNum.enabled = false;
        yield return new WaitForSeconds(1);
        Monitor.delegateObject.tipText.enabled = false;
        for (var t = 0; t < Monitor.delegateObject.fadeOutText.Length; t++)
            Monitor.delegateObject.fadeOutText[t].enabled = false;
        if (Monitor.delegateObject.fadeOutImages.Length > 0)
        {
            // Only the first image's alpha ends the loop. Each pass lowers every image by 0.0015
            // and waits at least one frame, so going from 1 to 0.2 takes about 534 passes, near 9
            // seconds at 60 frames per second.
            while (Monitor.delegateObject.fadeOutImages[0].color.a > 0.2f)
            {
                for (var i = 0; i < Monitor.delegateObject.fadeOutImages.Length; i++)
                {
                    var color = Monitor.delegateObject.fadeOutImages[i].color;
                    color.a -= 0.0015f;
                    Monitor.delegateObject.fadeOutImages[i].color = color;
                }
                yield return new WaitForSeconds(0.001f);
            }
            // The last pass can leave alpha just below 0.2, so all images are set to exactly 0.2
            // at the end.
            for (var i = 0; i < Monitor.delegateObject.fadeOutImages.Length; i++)
            {
                var color = Monitor.delegateObject.fadeOutImages[i].color;
                color.a = 0.2f;
                Monitor.delegateObject.fadeOutImages[i].color = color;
            }
        }
    }
}

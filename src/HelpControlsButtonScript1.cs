/*
 * Fills the help screen's four text labels from the ConstantStrings help texts when the object
 * starts.
 */
using System;
using UnityEngine;

[Serializable]
public class HelpControlsButtonScript1 : MonoBehaviour
{
    [NonSerialized]
    public static bool touchControlFlag;
    public UnityEngine.UI.Text HelpTitle_GUIText;
    public UnityEngine.UI.Text Help4_GUIText;
    public UnityEngine.UI.Text accleraterGuiText;
    public UnityEngine.UI.Text BrakeGuiText;
    public Transform parent;
    
    public virtual void Start()
    {
        accleraterGuiText.text = ConstantStrings.HelpText_1;
        BrakeGuiText.text = ConstantStrings.HelpText_2;
        HelpTitle_GUIText.text = ConstantStrings.HelpText_5;
        Help4_GUIText.text = ConstantStrings.HelpText_6;
    }
}

using UnityEngine;


//Text Controlling for Help Screens
//We can save huge texture memory space by applying this stuff , Instead of Directly
//placing the Texts on the Texture .


[System.Serializable]
public class Button_Help_menuRF : MonoBehaviour
{
	public GUIText GUIText_Comeout;
	public GUIText GUIText_Shoot;
	public GUIText GUIText_NextTarget;
	public GUIText GUIText_PreviousTarget;
	public GUIText GUIText_Aim;
	public GUIText GUIText_Help;
	
	//Simply Placing The Text from Constants to Real
	void Start ()
	{
		// Each label gets one string from ConstantStringsRF: HelpText_1 to HelpText_5 in field
		// order, then Help_Screen. All six fields must be assigned in the scene.
		GUIText_Comeout.text = ConstantStringsRF.HelpText_1;
		
		GUIText_Shoot.text = ConstantStringsRF.HelpText_2;
		
		GUIText_NextTarget.text = ConstantStringsRF.HelpText_3;
		
		GUIText_PreviousTarget.text = ConstantStringsRF.HelpText_4;
		
		GUIText_Aim.text = ConstantStringsRF.HelpText_5;
		
		GUIText_Help.text = ConstantStringsRF.Help_Screen;
		
		
		
		
	}
	
	
	
}

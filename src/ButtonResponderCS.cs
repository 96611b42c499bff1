/*
 * Button subclass that, on click, runs an action chosen by the inspector-set buttonNumber.
 */
using UnityEngine;
using UnityEngine.UI;
public class ButtonResponderCS : ButtonListener {
	public int buttonNumber;

	public override void OnButtonClicked ()
	{
		respondToButtonClick ();	
	}

	/// <summary>
	/// Case 1 restores in-app purchases, and case 2 sets Monitor up for a classic game and loads
	/// AreaScene. Case 4 falls through to print 1001, and other values do nothing.
	/// </summary>
	void respondToButtonClick(){
		switch (buttonNumber) {
		case 1:
			UM_InAppPurchaseManager.instance.RestorePurchases();
			
			
			break;
		case 2:

			Monitor.alertStatus = 1;
			Monitor.delegateObject.activateLoading();
			Monitor.gameStatus = 	0;
			Monitor.gameType =Monitor.GameType.classic; 
			Application.LoadLevel("AreaScene");
			break;
		case 3:
			
			break;
		case 4:
		case 1001:
			print ("1001");
			break;
		case 1002:
			print ("1002");
			break;
		}
	}





}

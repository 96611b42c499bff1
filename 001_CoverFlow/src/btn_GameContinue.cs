using UnityEngine;

public class btn_GameContinue : MonoBehaviour {
    
    
    private void Awake () {


    }

    /// <summary>
    /// KeysManager.Update reads the result, and REWARDED continues the run.
    /// </summary>
    private void OnMouseUpAsButton () {
		JCBridge.LaunchRewardVideoAd();
    }
}

/// <summary>
/// Both a click on the object and a call to WatchVideo copy FlowView's requested item into
/// itemToBeUnlocked before launching a reward video ad through JCBridge, while Start fills the
/// description label with its fixed text.
/// </summary>
public class ButtonWatchVideo : UnityEngine.MonoBehaviour {
    public UnityEngine.UI.Text _text;
    public UnityEngine.UI.Text _distext;

    private void Awake() {
    }

    private void Start() {
        _distext.text = ConstantStringsRF.WatchVideoDes;
    }

    private void OnMouseUpAsButton() {
        ca.NorsaVik.CoverFlow.FlowView.itemToBeUnlocked = ca.NorsaVik.CoverFlow.FlowView.itemRequestToUnlock;
        JCBridge.LaunchRewardVideoAd();
        print("callling");
    }

    public void WatchVideo() {
        ca.NorsaVik.CoverFlow.FlowView.itemToBeUnlocked = ca.NorsaVik.CoverFlow.FlowView.itemRequestToUnlock;
        JCBridge.LaunchRewardVideoAd();
    }
}

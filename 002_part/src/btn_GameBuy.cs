using UnityEngine;

/// <summary>
/// The release handler is empty.
/// </summary>
public partial class btn_GameBuy : MonoBehaviour {
	
}

using UnityEngine;

public partial class btn_GameBuy : MonoBehaviour {
	
}

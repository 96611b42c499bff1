/*
 * Gives btn_GameContinue an Awake method that runs no code.
 */
using UnityEngine;

public partial class btn_GameContinue : MonoBehaviour {
    
    
    private void Awake () {


    }
}

/*
 * Opens the leaderboards screen when a mouse press on this object's collider is released.
 */
using UnityEngine;

public class GameCenter_Listener : MonoBehaviour {


	void OnMouseUp(){

		UM_GameServiceManager.Instance.ShowLeaderBoardsUI();

	}


}

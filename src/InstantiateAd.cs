/*
 * Spawns Ad_Mob at the origin once; the static Ad_exist_flag makes every later InstantiateAd's
 * Start skip it.
 */
using UnityEngine;
using UnityEngine.UI;

public class InstantiateAd : MonoBehaviour {

	public Transform Ad_Mob;
	public static bool Ad_exist_flag = false;
	public static bool AdFlag = false;
	void Start () {
		if(Ad_exist_flag==false){
			Ad_exist_flag = true;
			Instantiate(Ad_Mob, new Vector3(0, 0, 0), Quaternion.identity);
		}
	}
}

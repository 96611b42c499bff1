/*
 * Creates the Ad_Mob prefab only once per app run, because the static flag stays set across later
 * Start calls.
 */
using UnityEngine;

[System.Serializable]
public class InstantiateAdRF : MonoBehaviour{
	public Transform Ad_Mob;
	[System.NonSerialized]
	public static bool Ad_exist_flag;
	[System.NonSerialized]
	public static bool AdFlag;
	public virtual  void Start (){
		if (!Ad_exist_flag){
			Ad_exist_flag = true;
			Instantiate(Ad_Mob, Vector3.zero, Quaternion.identity);
		}
	}
}

/*
 * Detects rivals alongside the bike through trigger volumes tagged "EnemyLeftSide" and
 * "EnemyRightSide". While such a rival is alongside, it tracks which side is involved and the
 * rival's name, slows time and starts rightHitScript's flash. When the rival leaves, it clears
 * that side's flag, ends the flash and eases time back to normal.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PunchHitRF : MonoBehaviour{
	public bool hit_enemyLeft;
	public bool hit_enemyRight;
	public string enemy_Name;
	public RightHitRF rightHitScript;
	[System.NonSerialized]
	public static int timeScaleFlag;
	
	/// <summary>
	/// Runs every physics step while a rival is alongside. It halves time, and starts the flash on
	/// the first step of the contact.
	/// </summary>
	public virtual  void OnTriggerStay (Collider hit){
		if (hit.gameObject.tag == "EnemyLeftSide"){
			print ("incoming");
			Time.timeScale = 0.5f;
			rightHitScript.endFlash = false;
			if (!hit_enemyLeft)
				StartCoroutine(rightHitScript.Flashing());
			hit_enemyLeft = true;
			enemy_Name = hit.gameObject.name;
		}else
			if (hit.gameObject.tag == "EnemyRightSide"){
				Time.timeScale = 0.5f;
				rightHitScript.endFlash = false;
				if (!hit_enemyRight)
					StartCoroutine(rightHitScript.Flashing());
				hit_enemyRight = true;
				enemy_Name = hit.gameObject.name;
			}
	}
	
	public virtual  void OnTriggerExit (Collider hit){
		if (hit.gameObject.tag == "EnemyLeftSide"){
			hit_enemyLeft = false;
			rightHitScript.endFlash = true;
			StartCoroutine(LerpTimeScale());
			print ("Exit");
		}
		else if (hit.gameObject.tag == "EnemyRightSide"){
			hit_enemyRight = false;
			rightHitScript.endFlash = true;
			print ("Exit");
			StartCoroutine(LerpTimeScale());
		}
	}
	
	/// <summary>
	/// Each step adds 0.01 to the time scale the coroutine started from; starting at 0.5, the scale
	/// passes 1 after 51 steps (1.01), and then it is set to exactly 1. A nonzero timeScaleFlag
	/// stops the loop and leaves the scale where it is.
	/// </summary>
	public virtual IEnumerator LerpTimeScale (){
		float t = 0;
		float step = 0.01f;
		float prevTimeScale = Time.timeScale;
		print ("LerpTimeScale");
		while (Time.timeScale <= 1){
			if (timeScaleFlag == 0){
				t += step;
				yield return new WaitForSeconds (0.00001f);
				Time.timeScale = prevTimeScale + t;
			}
			else
				break;
		}
		print ("exitttt");
		if (timeScaleFlag == 0)
			Time.timeScale = 1;
	}
}

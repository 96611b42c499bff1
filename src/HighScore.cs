/*
 * Saves the best score and the running total when a run ends, and unlocks levels and weapons from
 * that total. Start caches both stored values. Once the end screen shows, Update compares this
 * run's score with the cached best while the text is still hidden, then saves and submits it and
 * turns the text on. A coroutine that runs only once adds the run to the total, unlocks each of
 * levels 3 to 6 whose threshold the total reaches, and submits the total half a second later.
 */
using UnityEngine;
using System.Collections;

public class HighScore : MonoBehaviour{
	
	private int previousScore_PlayerPrefs;
	public int highScorePref;
	private bool onceFlag = true;
	public int totalScore_plr_prefes;
	void Start(){
		onceFlag=true;
		highScorePref = PlayerPrefs.GetInt("playerScore",0);
		previousScore_PlayerPrefs = PlayerPrefs.GetInt("totalScore",0);
		print("previousScore_PlayerPrefs = "+previousScore_PlayerPrefs);
	}
	
	void Update(){
	
		if(AnimationPlayingRF.displayEndScreen){
				
				
				if(!guiText.enabled)
				{
					// Compares against the best read in Start, not the live PlayerPrefs value.
					if(AnimationPlayingRF.score > highScorePref)
					{
						PlayerPrefs.SetInt("playerScore",AnimationPlayingRF.score);
						guiText.text = string.Empty + ConstantStringsRF.highScore +  "            " + AnimationPlayingRF.score;
						JCBridge.SubmitScore(1 , AnimationPlayingRF.score);
						FacebookInterface.playerScore = AnimationPlayingRF.score;
						FacebookInterface.playerScoreBackUp = AnimationPlayingRF.score;
						print("playerScore"+AnimationPlayingRF.score);
					}else{
						PlayerPrefs.SetInt("playerScore",highScorePref);
						guiText.text =string.Empty + ConstantStringsRF.highScore + "            " + highScorePref;
					}
						
				}
				
				guiText.enabled = true;
				guiText.pixelOffset = new Vector2(300f*AdjustGUI.wmult,160f*AdjustGUI.hmult);
				if(onceFlag)
				{
				onceFlag=false;
					
				StartCoroutine(updateTotalScore());
				}
		}
	}
	
	IEnumerator updateTotalScore()
	{
		
		// Example: a stored total of 400 and a run score of 100 save 500.
		PlayerPrefs.SetInt("totalScore",AnimationPlayingRF.score+previousScore_PlayerPrefs);
		totalScore_plr_prefes	= PlayerPrefs.GetInt("totalScore",0);
		for(int i=3;i<7;i++)
		{
			
			// Level i uses threshold index i-3, so Level_Unlock_Kill_Count[0] to [3] gate levels 3
			// to 6 and weapons 1 to 4.
			if(Constant_InitRF.Level_Unlock_Kill_Count[i-3]<=totalScore_plr_prefes)
			{

				PlayerPrefs.SetInt("Level-"+i,2);
				if(i==3)
				{
					PlayerPrefs.SetInt("equipWeapon1",1);
					PlayerPrefs.SetInt("Level-3",2);
					PlayerPrefs.SetInt("Weapon-1",1);
				}
				
				if(i==4)
				{
					PlayerPrefs.SetInt("Level-4",2);
					PlayerPrefs.SetInt("equipWeapon2",1);
					PlayerPrefs.SetInt("Weapon-2",1);
				}
				
				if(i==5)
				{
					PlayerPrefs.SetInt("Level-5",2);
					PlayerPrefs.SetInt("equipWeapon3",1);
					PlayerPrefs.SetInt("Weapon-3",1);
				}
				
				if(i==6)
				{
					PlayerPrefs.SetInt("Level-6",2);
					PlayerPrefs.SetInt("equipWeapon4",1);
					PlayerPrefs.SetInt("Weapon-4",1);
				}
			}
		}
		
		yield return new WaitForSeconds(0.5f);
		JCBridge.SubmitScore(2 , PlayerPrefs.GetInt("totalScore"));
		
	}
}

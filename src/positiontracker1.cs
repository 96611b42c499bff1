/*
 * Shows each car's progress as a marker along a vertical bar and, while the race runs, ranks the
 * player against the opponents' distances. Markers 0 to 3 follow opponents and marker 4 follows
 * the player.
 */
using System;
using UnityEngine;

[Serializable]
public class positiontracker1 : MonoBehaviour
{
	public UnityEngine.RectTransform[] CarColor;
	private RectTransform rectTransform;
	
	public virtual void Start()
	{
		rectTransform = (RectTransform)transform;
		for (int i = 0; i < CarColor.Length; i++)
		{
			// Only markers for opponents in the race are shown; with noOfCars 3, markers 0 and 1
			// are on and 2 and 3 are off.
			if (i < Constant_Init.noOfCars - 1)
			{
				CarColor[i].gameObject.SetActive(true);
				print("Active");
			}
			else
			{
				CarColor[i].gameObject.SetActive(false);
				print("deActive");
			}
		}
		CarColor[4].gameObject.SetActive(true);
	}
	
	public virtual void Update()
	{
		if (Constant_Init.gameState == 0)
		{
			// Position starts one past the opponent count and drops for each opponent strictly
			// behind; ties are skipped. With 4 opponents and 2 behind, position is 3.
			int position = Constant_Init.cPlayerDistanceCrossed.Length + 1;
			for (int i = 0; i < Constant_Init.cPlayerDistanceCrossed.Length; i++)
			{
				if (Constant_Init.cPlayerDistanceCrossed[i] == Constant_Init.playerDistanceCrossed)
				{
					continue;
				}
				if (Constant_Init.cPlayerDistanceCrossed[i] < Constant_Init.playerDistanceCrossed)
				{
					position--;
				}
			}
			Constant_Init.playerPosition = position;
		}
		updatePositionTraker(0, (int)Constant_Init.cPlayerDistanceCrossed[0]);
		updatePositionTraker(1, (int)Constant_Init.cPlayerDistanceCrossed[1]);
		updatePositionTraker(2, (int)Constant_Init.cPlayerDistanceCrossed[2]);
		updatePositionTraker(3, (int)Constant_Init.cPlayerDistanceCrossed[3]);
		updatePositionTraker(4, (int)Constant_Init.playerDistanceCrossed);
	}
	
	public virtual void updatePositionTraker(int carNumber, int checkpointCrossed)
	{
		// Skips a zero track length, which would divide by zero below, and any distance beyond the
		// full race.
		if (Constant_Init.TotalTrackLength == 0 || !(checkpointCrossed <= Constant_Init.noOfLaps * Constant_Init.TotalTrackLength))
		{
			return;
		}
		// Example: bar height 400, 2 laps of 1000 and distance 1000 give 196, so posY is -200 +
		// 196 + 5 = 1.
		int startPos = (int)((rectTransform.sizeDelta.y * checkpointCrossed * 0.982f) / (Constant_Init.noOfLaps * (Constant_Init.TotalTrackLength)));
		float posY = -(rectTransform.sizeDelta.y / 2) + startPos + 5;
		CarColor[carNumber].anchoredPosition = new Vector2(CarColor[carNumber].anchoredPosition.x, posY);
	}
}

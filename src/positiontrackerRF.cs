/*
 * Each frame during racing, computes the player's place from the shared distances and moves five
 * GUI markers along a vertical track bar.
 */
using System;
using UnityEngine;

[Serializable()]
public class positiontrackerRF : MonoBehaviour
{
	public GUITexture[] CarColor;
	
	public positiontrackerRF()
		{
			CarColor = new GUITexture[5];
		}
	
	
	//---------On Start---------\\
	public virtual void Start ()
	{
		
	}
	
	//---------On Update---------\\
	public virtual void Update ()
	{
		if (Constant_InitRF.gameState == 0) {
			
			// Starts from the last place and moves up one place for each opponent that is strictly
			// behind the player. With 5 cars and 3 of 4 opponents behind, the player is in place
			// 2. Ties count as ahead.
			int position = Constant_InitRF.noOfCars;
			for (int i = 0; i < Constant_InitRF.cPlayerDistanceCrossed.Length; i++) {
				
				if (Constant_InitRF.cPlayerDistanceCrossed [i] == Constant_InitRF.playerDistanceCrossed) {
					continue;
				}
				
				if (Constant_InitRF.cPlayerDistanceCrossed [i] < Constant_InitRF.playerDistanceCrossed) {
					position--;
				}
			}
			Constant_InitRF.playerPosition = position;
		}
		
		// Markers 0 to 3 follow the four opponent distances and marker 4 follows the player's.
		// They are updated every frame, not only while racing.
		updatePositionTraker (0, (int)Constant_InitRF.cPlayerDistanceCrossed [0]);
		updatePositionTraker (1, (int)Constant_InitRF.cPlayerDistanceCrossed [1]);
		updatePositionTraker (2, (int)Constant_InitRF.cPlayerDistanceCrossed [2]);
		updatePositionTraker (3, (int)Constant_InitRF.cPlayerDistanceCrossed [3]);
		updatePositionTraker (4, (int)Constant_InitRF.playerDistanceCrossed);
		
		
		
		
	}

	public virtual void updatePositionTraker (int carNumber, int checkpointCrossed)
	{
		// Before the track length is known, the markers stay where they are.
		if (Constant_InitRF.TotalTrackLength == 0)
			return;
			
			// The marker's height is its share of the total race distance times the bar length,
			// plus 7 pixels. For a bar length of 192, a distance of 100 and 2 laps of a 200-unit
			// track: 192 × 100 / 400 = 48, so y = 55.
			int step = (int)((Constant_InitRF.positiontrackerlength * checkpointCrossed) / (Constant_InitRF.noOfLaps * Constant_InitRF.TotalTrackLength));
			int yy = step + 7;
			
			Rect inset = CarColor[carNumber].pixelInset;
			inset.y = yy;
			CarColor[carNumber].pixelInset = inset;
		}
	}

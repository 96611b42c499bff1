using UnityEngine;

/// <summary>
/// The fight mode's tracker: the same progress and target, published in Constant_InitRF.
/// </summary>
public class WaypointProgressTrackerRF : WaypointProgressTracker
{
	protected override void Awake ()
	{
		carIndex = UtilsClassRF.GetCarIndex (gameObject.name);
	}

	protected override void Publish ()
	{
		Constant_InitRF.TotalTrackLength = lapLength;
		if (carIndex < 0)
			Constant_InitRF.playerDistanceCrossed = progress;
		else
			Constant_InitRF.cPlayerDistanceCrossed[carIndex] = progress;
	}
}

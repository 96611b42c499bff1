// Builder of the rider and weapon selection scene (Select_Mission, the cover flow).
using UnityEngine;
using static Build;

public static class Selection
{
	public static void SelectMission() { }
}

// Builders of the fight scenes: RoadFight_N (and slope_level_N).
using UnityEngine;
using static Build;

public static class Fight
{
	public static void Level(int n)
	{
		FightHud.Build(n);
	}
}

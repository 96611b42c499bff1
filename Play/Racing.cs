// Builders of the racing scenes: GameEssential (Monitor, HUD) and level_N.
using UnityEngine;
using static Build;

public static class Racing
{
	public static void GameEssential() { }
	public static void Level(int n) { }
}

// The scene list in build order: each name the scripts load, with the builder that makes its objects.
// The main menu is loaded as "FirstScreen" and as "FirstScene"; both names build it.
using UnityEngine;

public static class Scenes
{
	public const string First = "MainScreen";
	public const int RacingLevels = 30, FightLevels = 20;

	public static void Register()
	{
		Driver.AddScene(First, Menus.Splash);
		Driver.AddScene("FirstScreen", Menus.FirstScreen);
		Driver.AddScene("FirstScene", Menus.FirstScreen);
		Driver.AddScene("Language", Menus.Language);
		Driver.AddScene("Help", Menus.Help);
		Driver.AddScene("AreaScene", Areas.AreaScene);
		Driver.AddScene("AreaScene1", () => Areas.AreaScene(typeof(AkLevelScroll1)));
		Driver.AddScene("AreaScene22", () => Areas.AreaScene(typeof(AkLevelScroll22)));
		Driver.AddScene("Select_Mission", Selection.SelectMission);
		Driver.AddScene("GameEssential", Racing.GameEssential);
		for (int n = 1; n <= RacingLevels; n++) { int k = n; Driver.AddScene("level_" + k, () => Racing.Level(k)); }
		Driver.AddScene(FightHud.Name, FightHud.Scene);
		for (int n = 1; n <= FightLevels; n++) { int k = n; Driver.AddScene("RoadFight_" + k, () => Fight.Level(k)); }
		foreach (int k in new[] { 2, 4, 6 }) Driver.AddScene("slope_level_" + k, () => Fight.Level(k));
	}
}

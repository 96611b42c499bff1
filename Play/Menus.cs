// Builders of the menu scenes: splash, main menu, language, help.
using UnityEngine;
using static Build;

public static class Menus
{
	public static void Splash()
	{
		Obj("MainScreen").Add<MainScreen>();
		Picture("Splash", 0.5f, 0.5f, 960, 640);
	}

	public static void FirstScreen() { }
	public static void Language() { }
	public static void Help() { }
}

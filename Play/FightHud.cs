// The fight bike race HUD (buttoninputRF, positiontrackerRF, PlayerCar_ScriptRF, controlbuttonsRF), as the fight level holds it.
using UnityEngine;
using static Build;

public static class FightHud
{
	public static void Build(int n) { }
}

// Builder of the level select scene (AreaScene).
using UnityEngine;
using static Build;

public static class Areas
{
	public static void AreaScene() { }
}

// Stands in for the Facebook sign-in plug-in (FacebookInterface): always signed out, with no friends' scores.
using UnityEngine;

public static class FacebookInterface
{
	public static bool isLoggedIn => false;
	public static string playerName = "";
	public static Texture playerPhoto;
	public static int playerScore, playerScoreBackUp;
	public static string[] names = new string[0];
	public static int[] scores = new int[0];
	public static Texture[] photos = new Texture[0];
}

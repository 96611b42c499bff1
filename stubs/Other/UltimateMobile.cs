// Stands in for the Ultimate Mobile services: billing (UM_InAppPurchaseManager, answers unpaid), sharing (UM_ShareUtility), leaderboards (UM_GameServiceManager).
using UnityEngine;

public class UM_InAppPurchaseManager
{
	public static UM_InAppPurchaseManager instance { get; } = new UM_InAppPurchaseManager();
	// Only a test's own code sets this: the store then answers paid.
	public static bool AnswerPaidForTest;

	public void RestorePurchases() => Driver.Write("billing restore: nothing restored");

	public bool Purchase(string productId)
	{
		bool paid = AnswerPaidForTest;
		Driver.Write("billing purchase " + productId + ": " + (paid ? "paid" : "unpaid"));
		return paid;
	}
}

public static class UM_ShareUtility
{
	public static void FacebookShare(string text, Texture2D texture) => Share("facebook", text, texture);
	public static void TwitterShare(string text, Texture2D texture) => Share("twitter", text, texture);
	static void Share(string where, string text, Texture2D texture) =>
		Driver.Write("share " + where + ": " + text + (texture != null ? " [" + texture.name + "]" : ""));
}

public class UM_GameServiceManager
{
	public static UM_GameServiceManager Instance { get; } = new UM_GameServiceManager();
	public void ShowLeaderBoardsUI() => Driver.Write("leaderboard show");
	public void SubmitScore(int board, long score) => Driver.Write("leaderboard submit " + board + " " + score);
}

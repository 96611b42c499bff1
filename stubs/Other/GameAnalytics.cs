// Stands in for the GameAnalytics SDK: progression events are logged as "analytics ...".
namespace GameAnalyticsSDK
{
	public enum GAProgressionStatus { Start, Complete, Fail }

	public static class GameAnalytics
	{
		public static void NewProgressionEvent(GAProgressionStatus status, string progression01) =>
			UnityEngine.Driver.Write("analytics " + status + " " + progression01);
	}
}

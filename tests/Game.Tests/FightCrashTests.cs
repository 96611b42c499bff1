/*
 * Plays fight levels up to a crash and checks what follows: the continue offer, its key price,
 * paid or video continues, the key pack offer and the end-of-run scores. Crash sends the player
 * car into a side wall and waits for the crash screen. Keys reads the saved key count, and Offer
 * reads the last crash or buy text on the keys label. The crash screen shows as gameState 2 with
 * time stopped, and riding is state 0. FightTests' C and Hit helpers come in through a static
 * using.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;

public class FightCrashTests
{
	static string Offer => Driver.Log.Last(l => l.StartsWith("text KeysLabel(Clone): C") || l.StartsWith("text KeysLabel(Clone): You"));
	static int Keys => PlayerPrefs.GetInt("keysCount");
	static void Crash() => Script.Run("send PlayerCar OnCollisionEnter SideWallLeft", "wait 1.5");

	[Fact]
	public void ContinuesCostDoublingKeysUntilAPackIsBought()
	{
		// The rider's crash trigger stays on the ground until the exit sent below. After 1.1 s of
		// contact, the fall sound is the last sound played.
		var log = Harness.Play("RoadFight_3", "wait 2", "send PlayerCar/Rider/Crash1 OnTriggerStay Ground", "wait 1.1");
		Assert.Equal("sound AudioController: PlayerFall", log.Last(l => l.StartsWith("sound")));
		Script.Run("send PlayerCar/Rider/Crash1 OnTriggerExit Ground", "wait 1");
		// The crash screen stops time (timeScale 0) and sets the game state to 2.
		Assert.Equal((2, 0f, "text KeysLabel(Clone): C R A S H E D !"), (Constant_InitRF.gameState, Time.timeScale, Offer));
		Assert.Equal(5, Keys);
		// This is where the car should reappear: the route point 20 units behind the distance
		// reached at the crash.
		float back = Constant_InitRF.playerDistanceCrossed - 20;
		Script.Run("click ContinueButton", "frames 2");
		Assert.Equal((4, 0, 1f), (Keys, Constant_InitRF.gameState, Time.timeScale));
		// The continued car is put back at that route point, 2 units above it.
		Assert.Equal(C<WaypointProgressTrackerRF>("PlayerCar").circuit.GetRoutePoint(back).position + Vector3.up * 2, Driver.Find("PlayerCar").transform.position);
		Script.Run("wait 3");
		Assert.True(C<GUITexture>("Restart").enabled);
		Crash();
		Script.Run("click ContinueButton", "frames 2");
		// Each continue doubles the price. 5 keys less 1 leaves 4, less 2 leaves 2, and the next
		// continue costs 4.
		Assert.Equal(2, Keys);
		Script.Run("wait 3");
		Crash();
		Script.Run("click ContinueButton", "click BuyButton", "frames 2");
		// Two keys are 2 short of the 4 needed. The unpaid purchase leaves the keys, the state and
		// the buy button as they were.
		Assert.Equal("text KeysLabel(Clone): You Need More 2 Keys To Continue.\nBuy 25 Keys For $0.99?", Offer);
		Assert.Contains("billing purchase keys_pack_1: unpaid", log);
		Assert.True(C<GUITexture>("BuyButton").enabled);
		Assert.Equal((2, 2), (Keys, Constant_InitRF.gameState));
		// With purchases answered as paid, the 25-key pack is added and the continue is taken. 2 +
		// 25 - 4 = 23 keys, and the state is back to 0.
		UM_InAppPurchaseManager.AnswerPaidForTest = true;
		Script.Run("click BuyButton", "frames 3");
		Assert.Equal((23, 0), (Keys, Constant_InitRF.gameState));
	}

	/// <summary>
	/// Each line is one ground-contact report. The comment below counts 30 of them as 0.6 s.
	/// </summary>
	static string[] OnGround(int frames) => Enumerable.Repeat("send PlayerCar/Rider/Crash1 OnTriggerStay Ground", frames).ToArray();

	[Fact]
	public void OnlyASecondOfUnbrokenGroundContactCrashesAndOnlyOnce()
	{
		var log = Harness.Play("RoadFight_3", "wait 2");
		// Two touches of 0.6 s, one right after the other.
		Script.Run(OnGround(30).Append("send PlayerCar/Rider/Crash1 OnTriggerExit Ground").Concat(OnGround(30)).ToArray());
		Script.Run("send PlayerCar/Rider/Crash1 OnTriggerExit Ground", "wait 1");
		Assert.DoesNotContain("sound AudioController: PlayerFall", log);
		// 75 reports are 1.5 s of unbroken contact, past one second, yet the fall is logged only
		// once.
		Script.Run(OnGround(75));
		Assert.Equal(1, log.Count(l => l == "sound AudioController: PlayerFall"));
	}

	// After n continues the next one costs 2^n keys: shortfalls 25, 100 and 500.
	[Theory]
	[InlineData(5, 7, "Buy 75 Keys For $1.99?")]
	[InlineData(7, 28, "Buy 135 Keys For $2.99?")]
	[InlineData(9, 12, "Buy 240 Keys For $3.99?")]
	public void TheOfferedPackCoversTheShortfall(int continues, int keys, string pack)
	{
		Harness.Play("RoadFight_3", "wait 2");
		// With this many keys, the n paid continues never run short.
		PlayerPrefs.SetInt("keysCount", 1000);
		for (int i = 0; i < continues; i++)
		{
			Crash();
			Script.Run("click ContinueButton", "wait 3");
		}
		// The next price is 2^continues. 32 less 7 leaves 25 short, 128 less 28 leaves 100, and
		// 512 less 12 leaves 500.
		PlayerPrefs.SetInt("keysCount", keys);
		Crash();
		Script.Run("click ContinueButton");
		Assert.EndsWith(pack, Offer);
	}

	[Fact]
	public void AReadyVideoPaysTheContinue()
	{
		// Entered through FirstScreen, the continue is paid by the rewarded video, and the 5 keys
		// are kept.
		var log = Harness.Play("FirstScreen", "load RoadFight_3", "wait 2");
		Crash();
		Script.Run("click ContinueButton", "frames 2");
		Assert.Contains("ads video rewarded", log);
		Assert.Equal((5, 0), (Keys, Constant_InitRF.gameState));
	}

	[Fact]
	public void EndingTheRunShowsAndSavesTheScores()
	{
		var log = Harness.Play("FirstScreen", "click FightButton");
		// This is one short of 50000, so the single point scored brings the total to 50000.
		PlayerPrefs.SetInt("totalScore", 49999);
		Script.Run("load RoadFight_3", "wait 2");
		Hit("PunchRight", 1);
		Crash();
		Script.Run("click EndButton", "frames 2");
		Assert.Equal("High Score             1", C<GUIText>("HighScore").text);
		Assert.True(new[] { "EndGameScreen", "MainMenuButton", "RetryButtonRF" }.All(o => C<GUITexture>(o).enabled));
		// Sized by AdjustGUI's scale (2 on 960x640), which the main menu set.
		Assert.Equal((new Rect(760, -22, 160, 160), new Rect(60, -22, 160, 160)), (C<GUITexture>("RetryButtonRF").pixelInset, C<GUITexture>("MainMenuButton").pixelInset));
		// The insets are measured from x 0, so Retry is on the right half, Main Menu on the left and the high score inside the screen.
		Assert.Equal((0f, 0f, Vector3.zero, new Vector2(600, 320)), (Driver.Find("RetryButtonRF").transform.position.x, Driver.Find("MainMenuButton").transform.position.x, Driver.Find("HighScore").transform.position, C<GUIText>("HighScore").pixelOffset));
		Assert.Contains("ads interstitial shown", log);
		Assert.Contains("leaderboard submit 1 1", log);
		Script.Run("wait 1");
		// A second later the score is saved and added to the total: 49999 + 1 = 50000.
		Assert.Equal((1, 50000), (PlayerPrefs.GetInt("playerScore"), PlayerPrefs.GetInt("totalScore")));
		Assert.Equal((1, 1, 0), (PlayerPrefs.GetInt("Weapon-1"), PlayerPrefs.GetInt("Weapon-2"), PlayerPrefs.GetInt("Weapon-3")));
		Assert.Contains("leaderboard submit 2 50000", log);
		Script.Run("wait 2");
		Assert.Equal("scene AreaScene", log.Last(l => l.StartsWith("scene")));
		Assert.Equal("Fight Mode", C<UnityEngine.UI.Text>("SelectLevelLabel").text);
		// Two pages left to the open card 1, then a tap on it.
		foreach (int x in new[] { 60, 60, 480 }) Script.Run("wait 0.5", $"mouse {x} 320 down", "frames 1", $"mouse {x} 320 up", "frames 2");
		Assert.Equal("scene RoadFight_1", log.Last(l => l.StartsWith("scene")));
		// No sound in the whole run was played muted.
		Assert.DoesNotContain(log, l => l.EndsWith("(muted)"));
	}
}

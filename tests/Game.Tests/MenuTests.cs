/*
 * Checks the menu screens: the language choice and its save, the music and effects toggles, the
 * lap buttons, and the help screen's back buttons. Settings that must survive a restart use a
 * temporary save path that is deleted first, so Script.Start begins without a save. The test then
 * starts again on the same path and deletes the file afterwards. Text reads a GUIText when the
 * object has one and a UI Text otherwise. Tap comes from StartTests through a static using.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static StartTests;

public class MenuTests
{
	static string Text(string o) => Driver.Find(o).GetComponent<GUIText>()?.text ?? Driver.Find(o).GetComponent<Text>().text;

	[Fact]
	public void ChosenLanguageSwitchesTheTextsOfBothModesAndSurvivesARestart()
	{
		var save = Path.GetTempFileName();
		File.Delete(save);
		Script.Start("FirstScreen", save);
		Script.Run("wait 0.1", "click LanguageButton", "wait 0.1", "click German");
		// The glow moves onto the chosen flag.
		Assert.Equal(Driver.Find("German").GetComponent<GUITexture>().pixelInset.position, Driver.Find("Glow").GetComponent<GUITexture>().pixelInset.position);
		Assert.Equal("Wahlen  Sprache", Text("SelectLanguage"));
		Script.Run("click Back", "wait 0.1", "click HelpButton", "wait 0.1");
		Assert.Equal("H i l f e ", Text("HelpTitle"));
		// Only the accelerate text is in German here; the brake text stays in English.
		Assert.Equal(("Drücken Sie zur Beschleunigung der Fahrrad", "Press To Brake"), (Text("RacingAccelerate"), Text("RacingBrake")));
		// Restarting on the same save brings German back, both the flag picture and the pause
		// string.
		Script.Start("FirstScreen", save);
		File.Delete(save);
		Assert.Contains("picture FlagButton: Flag_German", Driver.Log);
		Assert.Equal("S p i e l   A n g e h a l t e n ", ConstantStrings.Pause_String);
	}

	[Theory]
	[InlineData("de-de", -1, 2)]
	[InlineData(null, -1, 0)]
	[InlineData("de-de", 5, 5)]
	public void FirstLaunchTakesTheSystemLanguageUnlessOneIsSaved(string system, int saved, int lang)
	{
		Script.Start("MainScreen");
		// The system language is given as the "language" pref before FirstScreen loads. de-de
		// picks index 2 and no language picks 0, but a saved SelectedLang of 5 wins over both.
		if (system != null) PlayerPrefs.SetString("language", system);
		if (saved >= 0) PlayerPrefs.SetInt("SelectedLang", saved);
		Script.Run("load FirstScreen");
		Assert.Equal(lang, Constant_Init.SelectLanguage);
		// The language button shows the flag named by Menus.Languages at that index.
		Assert.Contains("picture LanguageButton: Flag_" + Menus.Languages[lang], Driver.Log);
	}

	[Fact]
	public void MusicOffStopsTheMusicAndSurvivesARestartEffectsOffMutes()
	{
		var save = Path.GetTempFileName();
		File.Delete(save);
		Script.Start("FirstScreen", save);
		// A tap at (70, 60) stops the music.
		Script.Run(Tap(70, 60));
		Assert.Contains("stop MusicPlayer: MenuMusic", Driver.Log);
		// A tap at (170, 60) turns the effects off, so the button click from the tap at (70, 590)
		// plays muted.
		Script.Run(Tap(170, 60).Concat(Tap(70, 590)).ToArray());
		Assert.Contains("sound MusicPlayer: ButtonClick (muted)", Driver.Log);
		// After a restart on the save, the menu music is not played and the toggle shows MusicOff.
		Script.Start("FirstScreen", save);
		File.Delete(save);
		Script.Run("wait 0.5");
		Assert.DoesNotContain("sound MusicPlayer: MenuMusic", Driver.Log);
		Assert.Contains("picture MusicToggle: MusicOff", Driver.Log);
	}

	[Fact]
	public void LapButtonsCountWithinOneAndTotalLapsAndSave()
	{
		Harness.Play("FirstScreen", "frames 1");
		float Alpha(string b) => Driver.Find(b).GetComponent<RawImage>().color.a;
		Assert.Equal("Laps: 1", Text("LapCount"));
		// At 1 lap the minus button is dimmed to alpha 50/255, compared to 3 decimal places.
		Assert.Equal(50f / 255f, Alpha("LapMinus"), 3);
		Script.Run(Tap(720, 60));
		Assert.Equal("Laps: 1", Text("LapCount"));
		// Starting from 1, five plus taps stop at 5 rather than 6. Plus is then dimmed and minus
		// is at full alpha.
		for (int i = 0; i < 5; i++) Script.Run(Tap(880, 60));
		Assert.Equal("Laps: 5", Text("LapCount"));
		Assert.Equal(5, PlayerPrefs.GetInt("lapCount"));
		Assert.Equal(50f / 255f, Alpha("LapPlus"), 3);
		Assert.Equal(1f, Alpha("LapMinus"));
	}

	[Theory]
	[InlineData("Back")]
	[InlineData("BackRF")]
	public void HelpShowsItsTextsAndEachBackButtonReturns(string back)
	{
		var log = Harness.Play("Help", "wait 0.1");
		Assert.Equal(ConstantStringsRF.Help_Screen, Text("HelpTitle"));
		Assert.Equal("Aim : Finish In The Top Three.", Text("RacingAim"));
		// Either back button returns to FirstScreen.
		Script.Run("click " + back);
		Assert.Equal("scene FirstScreen", log.Last(l => l.StartsWith("scene ")));
	}
}

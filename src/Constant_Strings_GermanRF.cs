/*
 * Holds the German interface text and publishes it to the static fields of ConstantStringsRF,
 * which the rest of the game reads. The constructor fills the private fields, and setLangStrings
 * copies them across. Unity runs the constructor when it creates the component, so the fields are
 * set before any call. Each call overwrites every field it touches, so whichever language class
 * called setLangStrings last decides the text shown.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class Constant_Strings_GermanRF : MonoBehaviour{
	/// <summary>
	/// Unity does not serialize private fields that lack SerializeField, so the Inspector cannot
	/// override these fields and the constructor's values are the ones copied.
	/// </summary>
	private string Mission_Selection;
	private string Mission_Number;
	private string Equipped;
	private string Equip;
	private string UnEquip;
	private string Tap_to_Hit;
	private string Tutorial;
	private string TimeUp;
	private string TimePlayed;
	private string TimeBonus;
	private string Unlock_Level;
	private string Help_Screen;
	private string HelpText_1;
	private string HelpText_2;
	private string HelpText_3;
	private string HelpText_4;
	private string HelpText_5;
	private string Pause_String;
	private string Loading_Text;
	private string GameOver;
	private string selectLanguage;
	private string highScore;
	private string Score;
	private string New;
	private string UnlockDiscription;
	/// <summary>
	/// Because this field is static, its initializer sets it once when the type loads, and every
	/// instance shares it; the constructor does not fill it.
	/// </summary>
	[NonSerialized]
	private static string WatchVideoDes="Video ansehen, um zu entsperren";
	public virtual  void setLangStrings(){
		ConstantStringsRF.Mission_Selection = Mission_Selection;
		ConstantStringsRF.Mission_Number = Mission_Number;
		ConstantStringsRF.Help_Screen = Help_Screen;
		ConstantStringsRF.HelpText_1 = HelpText_1;
		// The help lines are not copied one to one: global HelpText_2 gets this class's fourth
		// text, HelpText_4 gets the third, and HelpText_3 gets the second.
		ConstantStringsRF.HelpText_2 = HelpText_4;
		ConstantStringsRF.HelpText_4 = HelpText_3;
		ConstantStringsRF.HelpText_3 = HelpText_2;
		ConstantStringsRF.HelpText_5 = HelpText_5;
		ConstantStringsRF.Pause_String = Pause_String;
		ConstantStringsRF.Loading_Text = Loading_Text;
		ConstantStringsRF.GameOver = GameOver;
		ConstantStringsRF.selectLanguage = selectLanguage;
		ConstantStringsRF.highScore = highScore;
		ConstantStringsRF.Score = Score;
		ConstantStringsRF.Unlock_Level = Unlock_Level;
		ConstantStringsRF.New = New;
		ConstantStringsRF.Equipped = Equipped;
		ConstantStringsRF.Equip = Equip;
		ConstantStringsRF.UnEquip = UnEquip;
		ConstantStringsRF.Tap_to_Hit = Tap_to_Hit;
		ConstantStringsRF.Tutorial = Tutorial;
		ConstantStringsRF.TimeUp = TimeUp;
		ConstantStringsRF.TimePlayed = TimePlayed;
		ConstantStringsRF.TimeBonus = TimeBonus;
		ConstantStringsRF.UnlockDiscription = UnlockDiscription;
		ConstantStringsRF.WatchVideoDes = WatchVideoDes;
	}
	/// <summary>
	/// The padding spaces and the spaced-out letters are part of the values, and setLangStrings
	/// passes them to ConstantStringsRF unchanged.
	/// </summary>
	public Constant_Strings_GermanRF() {
		Mission_Selection = "Whlen Spieler & Waffe";
		Mission_Number = "Kaufen    ";
		Equipped = "Ausgestattet   ";
		Equip = "Ausstatten   ";
		UnEquip = "Ausklinken   ";
		Tap_to_Hit = "Tippen Sie, um Schlag";
		Tutorial = "Lernprogramm:";
		TimeUp = "Zeit ist abgelaufen";
		TimePlayed = "Spielzeit";
		TimeBonus = "+5 sec";
		Unlock_Level = "   zu aufschließen Ebene   ";
		Help_Screen = "H i l f e ";
		HelpText_1 = "Drücken Sie zur Beschleunigung der Fahrrad";
		HelpText_2 = "Neigungs Ihre Gerat zu wiederum Recht und links";
		HelpText_3 = "Schlag mehr Fahrer zu Zeit -Bonus";
		HelpText_4 = "Fahrrader sollten parallel Position zu sein, wahrend Schlagen";
		HelpText_5 = "Ziel: Schlag so viele Fahrer wie möglich";
		Pause_String = "S p i e l   A n g e h a l t e n ";
		Loading_Text = "Verladungg . . . ";
		GameOver = "Spiel   uber";
		selectLanguage = "Wahlen  Sprache";
		highScore = "Hoch  Partitur ";
		Score = "Partitur ";
		New = "Neu ";
		// This value spans two lines, and the second line starts with two tabs and two spaces
		// before the buy option.
		UnlockDiscription = "Um diese Waffe zu entsperren" + "\n" + "\t\t  (oder) KAUFEN";
	}
}

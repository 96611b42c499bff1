/*
 * Supplies the English text, chosen by index 0 in ConstantStringsRF.setLanguageStrings, and pushes
 * it into the shared static fields there. Its constructor sets every instance string.
 * setLangStrings then assigns all of them, plus the static video text, to ConstantStringsRF, so
 * applying English after another language replaces that language's wording everywhere those fields
 * are read.
 */
using System;
using UnityEngine;

[Serializable]
public class Constant_Strings_EnglishRF : MonoBehaviour
{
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
    /// Kept static, unlike the other texts, so the constructor leaves it alone and setLangStrings
    /// reads it through the class name.
    /// </summary>
    [NonSerialized] private static string WatchVideoDes = "Watch Video To Unlock";

    public Constant_Strings_EnglishRF()
    {
        Mission_Selection = "SELECT PLAYER & WEAPON";
        Mission_Number = "BUY   ";
        Equipped = "EQUIPPED   ";
        Equip = "EQUIP   ";
        UnEquip = "UNEQUIP   ";
        Tap_to_Hit = "Tap to Hit";
        Tutorial = "Tutorial:";
        TimeUp = "Time's Up";
        TimePlayed = "Time Played";
        TimeBonus = "+5 sec";
        Unlock_Level = "to unlock level";
        Help_Screen = "H  E  L  P";
        HelpText_1 = "Press To Accelerate the Bike ";
        HelpText_2 = "Tilt Your Device To turn Right And Left";
        HelpText_3 = "Hit More Riders To Get Time Bonus";
        HelpText_4 = "Bikes Should Be In Parallel Position While Hitting";
        HelpText_5 = "Aim : Hit As Many Riders As You Can.";
        Pause_String = "G a m e  P a u s e d";
        Loading_Text = "L o a d i n g . . . ";
        GameOver = "G a m e    O v e r";
        selectLanguage = "Select  Language";
        highScore = "High Score ";
        Score = "Score ";
        New = "New ";
        // Shows as two lines: the break comes after the first sentence, and tabs indent the buying
        // option.
        UnlockDiscription =
            "To unlock this weapon" + "\n" + "\t\t  (or)  BUY";
    }

    /// <summary>
    /// Relies on the constructor having filled the fields; since new always runs the constructor,
    /// any instance is ready to call.
    /// </summary>
    public virtual void setLangStrings()
    {
        ConstantStringsRF.Mission_Selection = this.Mission_Selection;
        ConstantStringsRF.Mission_Number = this.Mission_Number;
        ConstantStringsRF.Help_Screen = this.Help_Screen;
        ConstantStringsRF.HelpText_1 = this.HelpText_1;
        // Slots 2 to 4 are remapped rather than copied straight across. HelpText_2 here holds the
        // tilt line, which becomes ConstantStringsRF.HelpText_3; HelpText_4's parallel-position
        // line becomes HelpText_2, and HelpText_3's time-bonus line becomes HelpText_4. The result
        // matches the order of the defaults declared in ConstantStringsRF.
        ConstantStringsRF.HelpText_2 = this.HelpText_4;
        ConstantStringsRF.HelpText_4 = this.HelpText_3;
        ConstantStringsRF.HelpText_3 = this.HelpText_2;
        ConstantStringsRF.HelpText_5 = this.HelpText_5;
        ConstantStringsRF.Pause_String = this.Pause_String;
        ConstantStringsRF.Loading_Text = this.Loading_Text;
        ConstantStringsRF.GameOver = this.GameOver;
        ConstantStringsRF.selectLanguage = this.selectLanguage;
        ConstantStringsRF.highScore = this.highScore;
        ConstantStringsRF.Score = this.Score;
        ConstantStringsRF.Unlock_Level = this.Unlock_Level;
        ConstantStringsRF.New = this.New;
        ConstantStringsRF.Equipped = this.Equipped;
        ConstantStringsRF.Equip = this.Equip;
        ConstantStringsRF.UnEquip = this.UnEquip;
        ConstantStringsRF.Tap_to_Hit = this.Tap_to_Hit;
        ConstantStringsRF.Tutorial = this.Tutorial;
        ConstantStringsRF.TimeUp = this.TimeUp;
        ConstantStringsRF.TimePlayed = this.TimePlayed;
        ConstantStringsRF.TimeBonus = this.TimeBonus;
        ConstantStringsRF.UnlockDiscription = this.UnlockDiscription;
        ConstantStringsRF.WatchVideoDes = Constant_Strings_EnglishRF.WatchVideoDes;
    }
}

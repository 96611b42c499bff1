/*
 * Holds one language's display text and copies it into the shared ConstantStringsRF fields. The
 * constructor fills the instance fields, so setLangStrings needs no other setup first;
 * ConstantStringsRF.setLanguageStrings builds a fresh instance for index 3 and calls it at once.
 * After the call, every ConstantStringsRF string reflects this language until another one is
 * applied.
 */
using System;
using UnityEngine;

[Serializable]
public class Constant_Strings_DanskRF : MonoBehaviour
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
    /// Static rather than per-instance, so it is set once with the class and copied by class name
    /// in setLangStrings; the other texts come from the constructor.
    /// </summary>
    [NonSerialized] private static string WatchVideoDes = "Se video for at låse op";

    public Constant_Strings_DanskRF()
    {
        Mission_Selection = "Vælg Spiller & Våben";
        Mission_Number = "Køb   ";
        Equipped = "Udstyret   ";
        Equip = "Udstyre   ";
        UnEquip = "Unequip   ";
        Tap_to_Hit = "Tryk for at Slå";
        Tutorial = "Tutorial:";
        TimeUp = "Tid er op";
        TimePlayed = "Tid spillet";
        TimeBonus = "+5 sec";
        Unlock_Level = "Til låse Niveau";
        Help_Screen = "Hjælpe";
        HelpText_1 = "Tryk på For at fremskynde cykel";
        HelpText_2 = "Tilt Deres enhed til turn højre og venstre";
        HelpText_3 = "Slå flere ryttere at få tid bonus";
        HelpText_4 = "Cykler skal være i Parallel holdning mens rammer";
        HelpText_5 = "Mål: Slå sa mange ryttere , som du kan";
        Pause_String = "S p i l  sat på pause";
        Loading_Text = "L a s t n i n g  . . . ";
        GameOver = "Spil Løbet ";
        selectLanguage = "Vælg Sprog";
        highScore = "Høj Score ";
        Score = "Score ";
        New = "Ny ";
        // The newline and tabs make this a two-line text with the second line indented.
        UnlockDiscription =
            "At låse op for dette våben" + "\n" + "\t\t  (eller) KØB";
    }

    /// <summary>
    /// Copies field by field with no checks, so calling it again simply rewrites the same values.
    /// </summary>
    public virtual void setLangStrings()
    {
        ConstantStringsRF.Mission_Selection = this.Mission_Selection;
        ConstantStringsRF.Mission_Number = this.Mission_Number;
        ConstantStringsRF.Help_Screen = this.Help_Screen;
        ConstantStringsRF.HelpText_1 = this.HelpText_1;
        // Help texts 2 to 4 are stored here in a different order than ConstantStringsRF lists
        // them, so they are crossed over: the parallel-position line in HelpText_4 goes to slot 2,
        // the tilt line in HelpText_2 goes to slot 3, and the more-riders line in HelpText_3 goes
        // to slot 4, matching the order of the English defaults.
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
        ConstantStringsRF.WatchVideoDes = Constant_Strings_DanskRF.WatchVideoDes;
    }
}

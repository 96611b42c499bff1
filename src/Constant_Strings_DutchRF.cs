/*
 * Holds the Dutch texts for the game's interface and publishes them to the shared strings.
 * ConstantStringsRF.setLanguageStrings creates it with new when the language index is 4, which
 * setSystemLanguage sets for the stored codes "nl", "nl-nl" and "nl-be", and then calls
 * setLangStrings at once. Because the constructor runs as part of new, the private fields are
 * already filled when the copy starts. The copy then overwrites all 26 shared strings, so nothing
 * from an earlier language remains. Its texts reach the rest of the program only through
 * ConstantStringsRF, since its own fields are private.
 */
using System;
using UnityEngine;

[Serializable]
public class Constant_Strings_DutchRF : MonoBehaviour
{
    /// <summary>
    /// Private and set only by the constructor, these fields exist to carry the texts into
    /// setLangStrings.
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
    /// Static, unlike the other texts, so it is read through the class name when copied.
    /// </summary>
    [NonSerialized] private static string WatchVideoDes = "Bekijk video om te ontgrendelen";

    /// <summary>
    /// Fills the instance fields that setLangStrings later publishes to ConstantStringsRF.
    /// </summary>
    public Constant_Strings_DutchRF()
    {
        Mission_Selection = "Selecteer Speler & Wapen";
        // Trailing spaces are copied unchanged, so text placed after this label keeps the gap.
        // This one has four spaces, where the equip labels below have three.
        Mission_Number = "Kopen    ";
        Equipped = "Uitgeruste   ";
        Equip = "Uitrusten   ";
        UnEquip = "Unequip   ";
        Tap_to_Hit = "Tik op Slaan";
        Tutorial = "Repetitors:";
        TimeUp = "De tijd is op";
        TimePlayed = "Speel tijd";
        TimeBonus = "+5 sec";
        // Has no leading space, unlike the default value in ConstantStringsRF.
        Unlock_Level = "Aan Ontsluiten Niveau";
        Help_Screen = "H e l p e n";
        HelpText_1 = "Druk om te versnellen De Fiets";
        // Local slots 2 to 4 hold the tilt, time-bonus and parallel hints in that order. After the
        // crosswise copy, shared slots 2, 3 and 4 read parallel, tilt and time bonus.
        HelpText_2 = "Kantelen uw apparaat aan beurt rechts en links";
        HelpText_3 = "Slaan meer rijders tot tijd bonus te krijgen";
        HelpText_4 = "Fietsen zou moeten worden in parallelle positie Terwijl Slaan";
        HelpText_5 = "Doel: Slaan zoveel rijders als je kunt";
        Pause_String = "S p e l   G e p a u z e e r d";
        Loading_Text = "H e t l a d e n . . . ";
        GameOver = "S p e l  O v e r";
        selectLanguage = "Kiezen  Taal";
        highScore = "Hoog Partituur ";
        Score = "Partituur ";
        New = "Nieuw ";
        // Joins the two parts so that the buy option appears on a second, indented line.
        UnlockDiscription =
            "Om dit wapen te ontgrendelen" + "\n" + "\t\t  (of) KOPEN";
    }

    /// <summary>
    /// HelpText_2, 3 and 4 are copied crosswise: local 4 goes to shared 2, local 3 to 4, and local
    /// 2 to 3. This mapping matches the other language files.
    /// </summary>
    public virtual void setLangStrings()
    {
        ConstantStringsRF.Mission_Selection = this.Mission_Selection;
        ConstantStringsRF.Mission_Number = this.Mission_Number;
        ConstantStringsRF.Help_Screen = this.Help_Screen;
        ConstantStringsRF.HelpText_1 = this.HelpText_1;
        // Each source is this object's own field, not a shared one being written, so the order of
        // these three writes does not change the result.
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
        ConstantStringsRF.WatchVideoDes = Constant_Strings_DutchRF.WatchVideoDes;
    }
}

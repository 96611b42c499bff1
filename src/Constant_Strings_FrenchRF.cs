/*
 * Holds the French texts for the interface and copies them into the shared ConstantStringsRF
 * fields. setLanguageStrings builds it with new for index 1. setSystemLanguage stores that index
 * for "fr" and the regional codes "fr-fr", "fr-ca", "fr-ch", "fr-lu" and "fr-be". The constructor
 * fills the private fields, and setLangStrings then publishes them. Every shared string is
 * replaced on each call, including WatchVideoDes, which comes from the static field rather than
 * the instance.
 */
using System;
using UnityEngine;

[Serializable]
public class Constant_Strings_FrenchRF : MonoBehaviour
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
    /// Static, unlike the other texts, so it is read through the class name when copied.
    /// </summary>
    [NonSerialized] private static string WatchVideoDes = "Regarder la vidéo pour déverrouiller";

    /// <summary>
    /// Fills the instance fields that setLangStrings later publishes to ConstantStringsRF.
    /// </summary>
    public Constant_Strings_FrenchRF()
    {
        Mission_Selection = "Sélectionnez Joueur & Arme";
        // Has one trailing space, against three on the equip labels; the spacing is copied
        // unchanged to the shared field.
        Mission_Number = "Acheter ";
        Equipped = "équipée   ";
        Equip = "équiper   ";
        UnEquip = "unequip   ";
        Tap_to_Hit = "Appuyez sur Frapper";
        Tutorial = "Tutoriel:";
        TimeUp = "Le temps est écoulé";
        TimePlayed = "Temps de jeu";
        TimeBonus = "+5 sec";
        // Has no leading space, unlike the default value in ConstantStringsRF.
        Unlock_Level = "à ouvrir niveau";
        Help_Screen = "Aider ";
        HelpText_1 = "Appuyez sur pour accélérer le vélo";
        // The tilt hint in local slot 2 ends up in shared slot 3. The time-bonus hint in slot 3
        // moves to shared 4, and the parallel hint in slot 4 moves to shared 2.
        HelpText_2 = "Inclinaison votre dispositif à tour droit et gauche";
        HelpText_3 = "Frapper plusieurs coureurs pour obtenir un bonus de temps";
        HelpText_4 = "vélos doit être en position parallèle tout en frappant";
        HelpText_5 = "Objectif: frapper autant de coureurs que vous le pouvez";
        Pause_String = "J e u   P a u s e ";
        Loading_Text = "Chargement . . . ";
        GameOver = "J e u    S u r";
        selectLanguage = "Sélectionner  Langue";
        highScore = "Haut  score";
        // Has two trailing spaces, while the Dutch and English files use one.
        Score = "Score  ";
        New = "Nouveau ";
        // Joins the two parts so that the buy option appears on a second, indented line.
        UnlockDiscription =
            "Pour déverrouiller cette arme" + "\n" + "\t\t  (ou) ACHETER";
    }

    /// <summary>
    /// HelpText_2, 3 and 4 are copied crosswise: local 4 goes to shared 2, local 3 to 4, and local
    /// 2 to 3. This mapping matches the other language files.
    /// </summary>
    public virtual void setLangStrings()
    {
        // Twenty-six assignments follow, one for each static string in ConstantStringsRF, so no
        // text from a previously selected language survives.
        ConstantStringsRF.Mission_Selection = this.Mission_Selection;
        ConstantStringsRF.Mission_Number = this.Mission_Number;
        ConstantStringsRF.Help_Screen = this.Help_Screen;
        ConstantStringsRF.HelpText_1 = this.HelpText_1;
        // The sources are this instance's fields, not the shared ones being written, so these
        // crosswise writes cannot overwrite each other.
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
        ConstantStringsRF.WatchVideoDes = Constant_Strings_FrenchRF.WatchVideoDes;
    }
}

using System;
using UnityEngine;

[Serializable]
public class ConstantStringsRF : MonoBehaviour
{
    [NonSerialized] public static string Mission_Selection = "SELECT PLAYER & WEAPON";

    [NonSerialized] public static string Mission_Number = "BUY   ";

    [NonSerialized] public static string Equipped = "EQUIPPED   ";

    [NonSerialized] public static string Equip = "EQUIP   ";

    [NonSerialized] public static string UnEquip = "UNEQUIP   ";

    [NonSerialized] public static string Tap_to_Hit = "Tap to Hit";

    [NonSerialized] public static string Tutorial = "Tutorial:";

    [NonSerialized] public static string TimeUp = "Time's Up";

    [NonSerialized] public static string TimePlayed = "Time Played";

    [NonSerialized] public static string TimeBonus = "+5 sec";

    [NonSerialized] public static string Unlock_Level = " to unlock level";

    [NonSerialized] public static string Help_Screen = "H E L P";

    [NonSerialized] public static string HelpText_1 = "Press To Accelerate the Bike ";

    [NonSerialized] public static string HelpText_2 = "Bikes Should Be In Parallel Position While Hitting";

    [NonSerialized] public static string HelpText_3 = "Tilt Your Device To Move Bike Right And Left";

    [NonSerialized] public static string HelpText_4 = "Hit More Riders To Get Time Bonus";

    [NonSerialized] public static string HelpText_5 = "Aim : Hit As Many Riders As You Can.";

    [NonSerialized] public static string Pause_String = "G a m e  P a u s e d";

    [NonSerialized] public static string Loading_Text = "L o a d i n g . . . ";

    [NonSerialized] public static string GameOver = "G a m e  O v e r";

    [NonSerialized] public static string selectLanguage = "Select  Language";

    [NonSerialized] public static string highScore = "High Score ";

    [NonSerialized] public static string Score = "Score ";

    [NonSerialized] public static string New = "New ";

    [NonSerialized] public static string UnlockDiscription = "To unlock this weapon or (Buy)";

    [NonSerialized] public static string WatchVideoDes = "Watch Video To Unlock";

    /// <summary>
    /// Copies one language's texts into the shared static strings. Indexes 0 to 7 match the values
    /// set by setSystemLanguage; any other value leaves the current texts untouched.
    /// </summary>
    public static void setLanguageStrings(int lang)
    {
        if (lang == 0)
        {
            // A MonoBehaviour created with new is not attached to any object; it is used only to
            // run its constructor and copy its strings.
            Constant_Strings_EnglishRF constant_Strings_EnglishRF = new Constant_Strings_EnglishRF();
            constant_Strings_EnglishRF.setLangStrings();
        }
        else if (lang == 1)
        {
            Constant_Strings_FrenchRF constant_Strings_FrenchRF = new Constant_Strings_FrenchRF();
            constant_Strings_FrenchRF.setLangStrings();
        }
        else if (lang == 2)
        {
            Constant_Strings_GermanRF constant_Strings_GermanRF = new Constant_Strings_GermanRF();
            constant_Strings_GermanRF.setLangStrings();
        }
        else if (lang == 3)
        {
            Constant_Strings_DanskRF constant_Strings_DanskRF = new Constant_Strings_DanskRF();
            constant_Strings_DanskRF.setLangStrings();
        }
        else if (lang == 4)
        {
            Constant_Strings_DutchRF constant_Strings_DutchRF = new Constant_Strings_DutchRF();
            constant_Strings_DutchRF.setLangStrings();
        }
        else if (lang == 5)
        {
            Constant_Strings_ItalianRF constant_Strings_ItalianRF = new Constant_Strings_ItalianRF();
            constant_Strings_ItalianRF.setLangStrings();
        }
        else if (lang == 6)
        {
            Constant_Strings_SpanishRF constant_Strings_SpanishRF = new Constant_Strings_SpanishRF();
            constant_Strings_SpanishRF.setLangStrings();
        }
        else if (lang == 7)
        {
            Constant_Strings_PortugueseRF constant_Strings_PortugueseRF =
                new Constant_Strings_PortugueseRF();
            constant_Strings_PortugueseRF.setLangStrings();
        }
    }

    /// <summary>
    /// Maps the stored "language" preference to an index for SelectLanguage. Codes are matched
    /// exactly and case-sensitively, so "FR" or an unlisted variant such as "de" or "da-dk" matches
    /// nothing.
    /// </summary>
    public static void setSystemLanguage()
    {
        // When no preference is stored, "default" comes back, matches no branch, and
        // SelectLanguage keeps its previous value.
        string text = PlayerPrefs.GetString("language", "default");
        if (text == "en")
        {
            Constant_InitRF.SelectLanguage = 0;
        }
        else if (text == "fr" || text == "fr-fr" || text == "fr-ca" ||
                 text == "fr-ch" || text == "fr-lu" || text == "fr-be")
        {
            Constant_InitRF.SelectLanguage = 1;
        }
        else if (text == "de-de" || text == "de-at" || text == "de-li" ||
                 text == "de-lu" || text == "de-ch")
        {
            Constant_InitRF.SelectLanguage = 2;
        }
        else if (text == "da")
        {
            Constant_InitRF.SelectLanguage = 3;
        }
        else if (text == "nl" || text == "nl-nl" || text == "nl-be")
        {
            Constant_InitRF.SelectLanguage = 4;
        }
        else if (text == "it" || text == "it-it" || text == "it-ch")
        {
            Constant_InitRF.SelectLanguage = 5;
        }
        else if (text == "es" || text == "es-es")
        {
            Constant_InitRF.SelectLanguage = 6;
        }
        else if (text == "pt" || text == "pt-pt" || text == "pt-br")
        {
            Constant_InitRF.SelectLanguage = 7;
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * Holds the game's display text as public static strings and switches that text between eight
 * languages. The fields start with English values. setLanguageStrings picks a per-language class
 * by index and calls its setLangStrings, which writes new values into these fields.
 * setSystemLanguage turns a code stored under the "language" preference into that same index, 0 to
 * 7, and stores it in Constant_InitRF.SelectLanguage, so its result can be passed straight to
 * setLanguageStrings.
 */
using System;
using UnityEngine;

[Serializable]
public class ConstantStringsRF : MonoBehaviour
{
    /// <summary>
    /// These are English defaults that stay in effect until a setLangStrings call replaces them;
    /// because the fields are static, every reader sees the last language applied.
    /// </summary>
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
    /// Maps the index to a language class: 0 English, 1 French, 2 German, 3 Danish, 4 Dutch, 5
    /// Italian, 6 Spanish, 7 Portuguese; any other value matches no branch and leaves the current
    /// strings untouched.
    /// </summary>
    public static void setLanguageStrings(int lang)
    {
        if (lang == 0)
        {
            new Constant_Strings_EnglishRF().setLangStrings();
        }
        else if (lang == 1)
        {
            new Constant_Strings_FrenchRF().setLangStrings();
        }
        else if (lang == 2)
        {
            new Constant_Strings_GermanRF().setLangStrings();
        }
        else if (lang == 3)
        {
            new Constant_Strings_DanskRF().setLangStrings();
        }
        else if (lang == 4)
        {
            new Constant_Strings_DutchRF().setLangStrings();
        }
        else if (lang == 5)
        {
            new Constant_Strings_ItalianRF().setLangStrings();
        }
        else if (lang == 6)
        {
            new Constant_Strings_SpanishRF().setLangStrings();
        }
        else if (lang == 7)
        {
            new Constant_Strings_PortugueseRF().setLangStrings();
        }
    }

    /// <summary>
    /// Compares the stored code by exact, case-sensitive equality, so "en" matches but "en-us" or
    /// "EN" does not; the "default" fallback and any unlisted code match no branch, leaving
    /// SelectLanguage at its previous value. For example, "pt-br" sets 7, which
    /// setLanguageStrings(7) turns into the Portuguese strings. It only records the index and
    /// applies no strings itself.
    /// </summary>
    public static void setSystemLanguage()
    {
        string language = PlayerPrefs.GetString("language", "default");
        if (language == "en")
        {
            Constant_InitRF.SelectLanguage = 0;
        }
        else if (language == "fr" || language == "fr-fr" || language == "fr-ca" ||
                 language == "fr-ch" || language == "fr-lu" || language == "fr-be")
        {
            Constant_InitRF.SelectLanguage = 1;
        }
        else if (language == "de-de" || language == "de-at" || language == "de-li" ||
                 language == "de-lu" || language == "de-ch")
        {
            Constant_InitRF.SelectLanguage = 2;
        }
        else if (language == "da")
        {
            Constant_InitRF.SelectLanguage = 3;
        }
        else if (language == "nl" || language == "nl-nl" || language == "nl-be")
        {
            Constant_InitRF.SelectLanguage = 4;
        }
        else if (language == "it" || language == "it-it" || language == "it-ch")
        {
            Constant_InitRF.SelectLanguage = 5;
        }
        else if (language == "es" || language == "es-es")
        {
            Constant_InitRF.SelectLanguage = 6;
        }
        else if (language == "pt" || language == "pt-pt" || language == "pt-br")
        {
            Constant_InitRF.SelectLanguage = 7;
        }
    }
}

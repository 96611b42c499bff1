/*
 * Carries the Spanish interface text. The constructor fills the private fields when Unity creates
 * the component, and setLangStrings then copies each field into the matching static field of
 * ConstantStringsRF. Those static fields are shared by every language class, so whichever class
 * called setLangStrings last decides the text the game shows. Only WatchVideoDes comes from a
 * static initializer instead of the constructor.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class Constant_Strings_SpanishRF : MonoBehaviour{
	/// <summary>
	/// Unity does not serialize private fields that lack SerializeField, so the Inspector cannot
	/// override these fields, and they keep the constructor's text.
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
	/// This static field is set once when the type loads and is shared by every instance of the
	/// class.
	/// </summary>
	[NonSerialized]
	private static string WatchVideoDes="Ver video para desbloquear";
	public virtual  void setLangStrings(){
		ConstantStringsRF.Mission_Selection = Mission_Selection;
		ConstantStringsRF.Mission_Number = Mission_Number;
		ConstantStringsRF.Help_Screen = Help_Screen;
		ConstantStringsRF.HelpText_1 = HelpText_1;
		// The help text mapping is shifted: global HelpText_2 takes local HelpText_4, global
		// HelpText_4 takes local HelpText_3, and global HelpText_3 takes local HelpText_2.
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
	public Constant_Strings_SpanishRF() {
		Mission_Selection = "Seleccione Jugador & Armas";
		Mission_Number = "Comprar    ";
		Equipped = "Equipado   ";
		Equip = "Equipar   ";
		UnEquip = "Desequipamiento   ";
		Tap_to_Hit = "Toque para Golpear";
		Tutorial = "de Tutoria:";
		TimeUp = "Se acabó el tiempo";
		TimePlayed = "Tiempo Jugado";
		TimeBonus = "+5 sec";
		Unlock_Level = "a descubrir nivel";
		Help_Screen = "Ayudar ";
		HelpText_1 = "Presione para acelerar el Bicicleta";
		HelpText_2 = "Inclinación su dispositivo a turno derecho y izquierda ";
		HelpText_3 = "Golpear más corredores para obtener bonificación de tiempo";
		HelpText_4 = "Bicicletas debe estar en posición paralela Mientras Golpear";
		HelpText_5 = "Objetivo: Golpear como muchos pilotos como puedas";
		Pause_String = "J u e g o   P a u s a";
		Loading_Text = "Sobreprima . . . ";
		GameOver = "Juego Encima";
		selectLanguage = "Seleccionar   Idioma";
		highScore = "Alto  Puntuación ";
		Score = "Puntuación  ";
		New = "Nuevo ";
		// The newline and the "\t\t  " prefix put the buy option on an indented second line.
		UnlockDiscription = "Para desbloquear esta arma" + "\n" + "\t\t  (o) COMPRAR";
	}
}

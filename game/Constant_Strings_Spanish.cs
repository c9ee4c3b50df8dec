/*
 * Holds the game's Spanish text and, on each setLangStrings call, copies all 24 private fields
 * into the static members of ConstantStrings that the game shares. The Italian and Portuguese
 * classes overwrite the same members, so whichever one ran last supplies the text. With no Start
 * or Awake present, the copy never happens on its own.
 */
using System;
using UnityEngine;

[Serializable]
public class Constant_Strings_Spanish : MonoBehaviour
{
	/// <summary>
	/// These fields are private and carry no SerializeField, so Unity keeps no Inspector copy and
	/// the initializers are the source of the text.
	/// </summary>
	private string Mission_Selection = "Seleccione Jugador & Armas";
	/// <summary>
	/// Trailing padding spaces here and in Equipped, Equip and UnEquip pass through to
	/// ConstantStrings unchanged.
	/// </summary>
	private string Mission_Number = "Comprar    ";
	private string Equipped = "Equipado   ";
	private string Equip = "Equipar   ";
	private string UnEquip = "Desequipamiento   ";
	private string Tap_to_Hit = "Toque para Golpear";
	private string Tutorial = "de Tutoria:";
	private string TimeUp = "Se acabó el tiempo";
	private string TimePlayed = "Tiempo Jugado";
	private string TimeBonus = "+5 sec";
	
	private string Unlock_Level = "a descubrir nivel";
	private string Help_Screen="Ayudar ";
	private string HelpText_1="Presione para acelerar el Bicicleta";
	private string HelpText_2="Inclinación su dispositivo a turno derecho y izquierda ";
	private string HelpText_3="Golpear más corredores para obtener bonificación de tiempo";
	private string HelpText_4="Bicicletas debe estar en posición paralela Mientras Golpear";
	private string HelpText_5="Objetivo: Golpear como muchos pilotos como puedas";
	
	private string Pause_String = "J u e g o   P a u s a";
   private string Loading_Text = "Sobreprima . . . ";
	private string GameOver = "Juego Encima";
	
	
	private string selectLanguage = "Seleccionar   Idioma";
	private string highScore = "Alto  Puntuación ";
	private string Score = "Puntuación  ";
	
	private string New = "Nuevo ";


    public virtual void setLangStrings()
    {
	
		
		
		ConstantStrings.Mission_Selection = Mission_Selection;
		ConstantStrings.Mission_Number = Mission_Number;
		ConstantStrings.Help_Screen = Help_Screen;
		ConstantStrings.HelpText_1 = HelpText_1;
		// Shared help slot 2 receives field 4, slot 4 receives field 3 and slot 3 receives field
		// 2, so a field's number is not its published slot.
		ConstantStrings.HelpText_2 = HelpText_4;
		ConstantStrings.HelpText_4 = HelpText_3;
		ConstantStrings.HelpText_3 = HelpText_2;
		ConstantStrings.HelpText_5 = HelpText_5;
		ConstantStrings.Pause_String = Pause_String;
		ConstantStrings.Loading_Text = Loading_Text;
		ConstantStrings.GameOver = GameOver;
		ConstantStrings.selectLanguage = selectLanguage;
		ConstantStrings.highScore = highScore;
		ConstantStrings.Score = Score;
		
		ConstantStrings.Unlock_Level = Unlock_Level;
		ConstantStrings.New = New;
        ConstantStrings.Equipped = Equipped;
        ConstantStrings.Equip = Equip;
        ConstantStrings.UnEquip = UnEquip;
        ConstantStrings.Tap_to_Hit = Tap_to_Hit;
        ConstantStrings.Tutorial = Tutorial;
        ConstantStrings.TimeUp = TimeUp;
        ConstantStrings.TimePlayed = TimePlayed;
        ConstantStrings.TimeBonus = TimeBonus;
    }
}

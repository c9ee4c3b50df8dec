/*
 * Holds the game's Portuguese text for the same labels as the other language classes and publishes
 * it through setLangStrings. That method overwrites the static members of ConstantStrings, one per
 * field for all 24 fields. The class has no Unity callbacks, so nothing is copied until a caller
 * runs it, and a later call from another language class replaces this text.
 */
using System;
using UnityEngine;

[Serializable]
public class Constant_Strings_Portuguese : MonoBehaviour
{
	/// <summary>
	/// These private fields are not serialized by Unity, so the values written here are the ones
	/// copied.
	/// </summary>
	private string Mission_Selection = "Escolha Jogador & Arma";
	private string Mission_Number = "Compre    ";
	private string Equipped = "Equipada   ";
	private string Equip = "Equipar   ";
	private string UnEquip = "Desequipar   ";
	private string Tap_to_Hit = "Toque para bater";
	private string Tutorial = "Tutorial:";
	private string TimeUp = "Horário up";
	private string TimePlayed = "Tempo Jogado";
	private string TimeBonus = "+5 sec";
	
	private string Unlock_Level = "Para destravar nível";
	/// <summary>
	/// The spaces between the letters belong to the value and are published as written, as in
	/// Pause_String.
	/// </summary>
	private string Help_Screen="A j u d a r";
	private string HelpText_1="Prima para acelerar a bicicleta";
	private string HelpText_2="Inclinar seu dispositivo para vez direito e esquerda";
	private string HelpText_3="Bata mais pilotos para obter bônus de tempo";
	private string HelpText_4="Biciclettas deve estar na posição paralela ao bater";
	private string HelpText_5="Objetivo: bater como muitos pilotos, como voce pode";
	
	private string Pause_String = "Jogo   pausada";
   private string Loading_Text = "Carregamento . . . ";
	private string GameOver = "Jogo Sobre ";
	
	
	private string selectLanguage = "Selecionar Língua ";
	private string highScore = "Alto Contagem  ";
	private string Score = "Contageme ";
	
	private string New = "Novo ";


    public virtual void setLangStrings()
    {
	
		
		
		ConstantStrings.Mission_Selection = Mission_Selection;
		ConstantStrings.Mission_Number = Mission_Number;
		ConstantStrings.Help_Screen = Help_Screen;
		ConstantStrings.HelpText_1 = HelpText_1;
		// Slots 2, 3 and 4 do not take their same-numbered fields: 2 takes field 4, 4 takes field
		// 3 and 3 takes field 2. Keep this mapping in mind when editing a help line.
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

/*
 * Holds the game's Italian text for selection, equipping, help, pause, loading, game-over and
 * score labels. The class has no Unity callbacks, so the text reaches the game only when a caller
 * invokes setLangStrings. That call copies each of the 24 private fields into the static members
 * of ConstantStrings, which the other language classes write as well, so the last call made
 * decides the shared text.
 */
using System;
using UnityEngine;

[Serializable]
public class Constant_Strings_Italian : MonoBehaviour
{
	/// <summary>
	/// Unity does not serialize private fields that lack SerializeField, so these initializers are
	/// the text in use and must be edited here, not in the Inspector.
	/// </summary>
	private string Mission_Selection = "Selezionare Giocatore & Weapon";
	/// <summary>
	/// The trailing spaces here and in the next three fields are copied unchanged, so trimming them
	/// changes the published text.
	/// </summary>
	private string Mission_Number = "Acquistare   ";
	private string Equipped = "Attrezzata   ";
	private string Equip = "Equipaggiare   ";
	private string UnEquip = "Disequipaggiare   ";
	private string Tap_to_Hit = "Tocca a Colpire";
	private string Tutorial = "Lezione:";
	private string TimeUp = "Il tempo è up";
	private string TimePlayed = "Tempo giocato";
	private string TimeBonus = "+5 sec";
	
	private string Unlock_Level = "a sbloccare livello";
	private string Help_Screen="Aiutare ";
	private string HelpText_1="Premere per accelerare il Bicicleta";
	private string HelpText_2="Tilt il vostro dispositivo a turno diritto e sinistra ";
	private string HelpText_3="Colpire più piloti per ottenere bonus di tempo";
	private string HelpText_4="Le biciclete devono essere in posizione parallela Mentre Colpire";
	private string HelpText_5="Obiettivo: Colpire come molti piloti, come si può";
	
	private string Pause_String = "G i o c o e  P a u s a";
   private string Loading_Text = "Caricamento . . . ";
	private string GameOver = "Gioco  Oltre";
	
	
	private string selectLanguage ="Selezionare  Lingua";
	private string highScore = "Alto  Punteggio ";
	private string Score = "Punteggio ";
	
	private string New = "Nuovo ";


    public virtual void setLangStrings()
    {
	
		
		
		ConstantStrings.Mission_Selection = Mission_Selection;
		ConstantStrings.Mission_Number = Mission_Number;
		ConstantStrings.Help_Screen = Help_Screen;
		ConstantStrings.HelpText_1 = HelpText_1;
		// Help texts 2 to 4 are cross-assigned: shared slot 2 takes field 4, slot 4 takes field 3
		// and slot 3 takes field 2, so editing field 3 changes slot 4.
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

/*
 * Dutch text table, used for index 4. The constructor sets each of the 24 private strings, and
 * setLangStrings writes every one into the ConstantStrings static of the same name. The only
 * exception is the crossed help lines, so each apply fully replaces the previous language. The
 * object is only a carrier: ConstantStrings.setLanguageStrings discards it after the copy.
 */
using UnityEngine;

[System.Serializable]
public class Constant_Strings_Dutch : MonoBehaviour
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
	
	/// <summary>
	/// Assigning every field here ensures no ConstantStrings entry becomes null after the copy.
	/// Spaces inside values such as Pause_String are part of the text and are kept.
	/// </summary>
	public Constant_Strings_Dutch(){
		Mission_Selection = "Selecteer Speler & Wapen";
		Mission_Number = "Kopen    ";
		Equipped = "Uitgeruste   ";
		Equip = "Uitrusten   ";
		UnEquip = "Unequip   ";
		
		Tap_to_Hit = "Tik op Slaan";
		Tutorial = "Repetitors:";
		TimeUp = "De tijd is op";
		TimePlayed = "Speel tijd";
		TimeBonus = "+5 sec";
		
		Unlock_Level = "Aan Ontsluiten Niveau";
		Help_Screen = "H e l p e n";
		HelpText_1 = "Druk om te versnellen De Fiets";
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
	}
	
	public void setLangStrings(){
		ConstantStrings.Mission_Selection = Mission_Selection;
		ConstantStrings.Mission_Number = Mission_Number;
		ConstantStrings.Help_Screen = Help_Screen;
		ConstantStrings.HelpText_1 = HelpText_1;
		// Three help entries cross over so the lines appear in the default ConstantStrings order.
		// Local HelpText_4 (bikes in parallel) fills HelpText_2, local HelpText_3 fills
		// HelpText_4, and local HelpText_2 (tilting) fills HelpText_3.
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

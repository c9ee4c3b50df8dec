/*
 * Danish text table. The constructor fills private fields with the Danish wording, and
 * setLangStrings copies all 24 of them into the matching ConstantStrings statics, so no text from
 * the earlier language survives. ConstantStrings.setLanguageStrings creates it for index 3, calls
 * setLangStrings at once, and keeps no reference.
 */
using UnityEngine;

[System.Serializable]
public class Constant_Strings_Dansk : MonoBehaviour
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
	/// Every field is assigned here, so setLangStrings never copies a null. Padding such as the
	/// trailing spaces in Mission_Number is copied unchanged.
	/// </summary>
	public Constant_Strings_Dansk(){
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
	}
	
	public void setLangStrings(){
		ConstantStrings.Mission_Selection = Mission_Selection;
		ConstantStrings.Mission_Number = Mission_Number;
		ConstantStrings.Help_Screen = Help_Screen;
		ConstantStrings.HelpText_1 = HelpText_1;
		// Three help lines cross over: this table's HelpText_4 goes to HelpText_2, HelpText_3 goes
		// to HelpText_4, and HelpText_2 goes to HelpText_3. The result follows the order of the
		// ConstantStrings defaults, where the line about parallel bikes is second and the tilt
		// line is third.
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

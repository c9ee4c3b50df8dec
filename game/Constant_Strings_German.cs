/*
 * German text table, used for index 2. That index is reached from "de" and the codes de-de, de-at,
 * de-li, de-lu and de-ch. The constructor assigns all 24 private strings, and setLangStrings
 * overwrites every matching ConstantStrings static, so no text from the earlier language remains.
 * ConstantStrings.setLanguageStrings builds it, applies it once, and keeps no reference.
 */
using UnityEngine;

[System.Serializable]
public class Constant_Strings_German : MonoBehaviour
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
	/// Assigning all fields here means the copy never leaves a null. Surrounding spaces, for
	/// example in Unlock_Level, go into ConstantStrings unchanged.
	/// </summary>
	public Constant_Strings_German(){
		Mission_Selection = "Whlen Spieler & Waffe";
		Mission_Number = "Kaufen    ";
		Equipped = "Ausgestattet   ";
		Equip = "Ausstatten   ";
		UnEquip = "Ausklinken   ";
		
		Tap_to_Hit = "Tippen Sie, um Schlag";
		Tutorial = "Lernprogramm:";
		TimeUp = "Zeit ist abgelaufen";
		TimePlayed = "Spielzeit";
		TimeBonus = "+5 sec";
		
		Unlock_Level = "   zu aufschließen Ebene   ";
		Help_Screen = "H i l f e ";
		HelpText_1 = "Drücken Sie zur Beschleunigung der Fahrrad";
		HelpText_2 = "Neigungs Ihre Gerat zu wiederum Recht und links";
		HelpText_3 = "Schlag mehr Fahrer zu Zeit -Bonus";
		HelpText_4 = "Fahrrader sollten parallel Position zu sein, wahrend Schlagen";
		HelpText_5 = "Ziel: Schlag so viele Fahrer wie möglich";
		Pause_String = "S p i e l   A n g e h a l t e n ";
		Loading_Text = "Verladungg . . . ";
		GameOver = "Spiel   uber";
		selectLanguage = "Wahlen  Sprache";
		highScore = "Hoch  Partitur ";
		Score = "Partitur ";
		New = "Neu ";
	}
	
	public void setLangStrings(){
		ConstantStrings.Mission_Selection = Mission_Selection;
		ConstantStrings.Mission_Number = Mission_Number;
		ConstantStrings.Help_Screen = Help_Screen;
		ConstantStrings.HelpText_1 = HelpText_1;
		// The three middle help lines are crossed so the display follows the default
		// ConstantStrings order. The local HelpText_4 about parallel bikes fills HelpText_2,
		// HelpText_3 fills HelpText_4, and the local HelpText_2 about tilting fills HelpText_3.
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

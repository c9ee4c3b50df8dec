/*
 * English text table, chosen for index 0 and for the code "en". The constructor fills 24 private
 * strings, and setLangStrings copies all of them into ConstantStrings. A few values differ from
 * the defaults there, such as Help_Screen, GameOver and Unlock_Level, so applying index 0 still
 * changes what is shown.
 */
using UnityEngine;

[System.Serializable]
public class Constant_Strings_English : MonoBehaviour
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
	/// Every field gets a value here, so the later copy never leaves a ConstantStrings entry null.
	/// Trailing spaces, for example in Equip, are copied as they stand.
	/// </summary>
	public Constant_Strings_English(){
		Mission_Selection = "SELECT PLAYER & WEAPON";
		Mission_Number = "BUY   ";
		Equipped = "EQUIPPED   ";
		Equip = "EQUIP   ";
		UnEquip = "UNEQUIP   ";
		
		Tap_to_Hit = "Tap to Hit";
		Tutorial = "Tutorial:";
		TimeUp = "Time's Up";
		TimePlayed = "Time Played";
		TimeBonus = "+5 sec";
		
		Unlock_Level = "to unlock level";
		Help_Screen = "H  E  L  P";
		HelpText_1 = "Press To Accelerate the Bike ";
		HelpText_2 = "Tilt Your Device To turn Right And Left";
		HelpText_3 = "Hit More Riders To Get Time Bonus";
		HelpText_4 = "Bikes Should Be In Parallel Position While Hitting";
		HelpText_5 = "Aim : Hit As Many Riders As You Can.";
		Pause_String = "G a m e  P a u s e d";
		Loading_Text = "L o a d i n g . . . ";
		GameOver = "G a m e    O v e r";
		selectLanguage = "Select  Language";
		highScore = "High Score ";
		Score = "Score ";
		New = "New ";
	}
	
	public void setLangStrings(){
		ConstantStrings.Mission_Selection = Mission_Selection;
		ConstantStrings.Mission_Number = Mission_Number;
		ConstantStrings.Help_Screen = Help_Screen;
		ConstantStrings.HelpText_1 = HelpText_1;
		// The help lines cross over. Example: "Bikes Should Be In Parallel Position While Hitting"
		// is stored in HelpText_4 but lands in ConstantStrings.HelpText_2. "Tilt Your Device..."
		// moves from HelpText_2 to HelpText_3, and "Hit More Riders..." moves from HelpText_3 to
		// HelpText_4, matching the ConstantStrings defaults.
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

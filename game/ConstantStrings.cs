/*
 * Keeps the UI text as static strings that any script can read, starting with English defaults. On
 * Awake it maps the language code saved in PlayerPrefs to an index in
 * Constant_Init.SelectLanguage. It then builds the table for that index, and the table overwrites
 * every string here. setSystemLanguage must run first so that setLanguageStrings sees the saved
 * choice. An unrecognised code keeps the previous index, and an index outside 0 to 7 leaves the
 * strings as they are.
 */
using UnityEngine;

[System.Serializable]
public class ConstantStrings : MonoBehaviour
{
	[System.NonSerialized]
	public static string Mission_Selection = "SELECT PLAYER & WEAPON";
	[System.NonSerialized]
	public static string Mission_Number = "BUY   ";
	[System.NonSerialized]
	public static string Equipped = "EQUIPPED   ";
	[System.NonSerialized]
	public static string Equip = "EQUIP   ";
	[System.NonSerialized]
	public static string UnEquip = "UNEQUIP   ";

	[System.NonSerialized]
	public static string Tap_to_Hit = "Tap to Hit";
	[System.NonSerialized]
	public static string Tutorial = "Tutorial:";
	[System.NonSerialized]
	public static string TimeUp = "Time's Up";
	[System.NonSerialized]
	public static string TimePlayed = "Time Played";
	[System.NonSerialized]
	public static string TimeBonus = "+5 sec";
	

	/// <summary>
	/// This default starts with a space, which the English table's value does not, so applying
	/// index 0 changes it.
	/// </summary>
	[System.NonSerialized]
	public static string Unlock_Level = " to unlock level";
	[System.NonSerialized]
	public static string Help_Screen = "H E L P";
	[System.NonSerialized]
	public static string HelpText_1 = "Press To Accelerate the Bike ";
	[System.NonSerialized]
	public static string HelpText_2 = "Bikes Should Be In Parallel Position While Hitting";
	[System.NonSerialized]
	public static string HelpText_3 = "Tilt Your Device To Move Bike Right And Left";
	[System.NonSerialized]
	public static string HelpText_4 = "Hit More Riders To Get Time Bonus";
	[System.NonSerialized]
	public static string HelpText_5 = "Aim : Hit As Many Riders As You Can.";
	[System.NonSerialized]
	public static string Pause_String = "G a m e  P a u s e d";
	[System.NonSerialized]
	public static string Loading_Text = "L o a d i n g . . . ";
	[System.NonSerialized]
	public static string GameOver = "G a m e  O v e r";
	[System.NonSerialized]
	public static string selectLanguage = "Select  Language";
	[System.NonSerialized]
	public static string highScore = "High Score ";
	[System.NonSerialized]
	public static string Score = "Score ";
	[System.NonSerialized]
	public static string New = "New ";

	/// <summary>
	/// Applies the stored language when the scene loads.
	/// </summary>
	void Awake(){
		setSystemLanguage();
		setLanguageStrings(Constant_Init.SelectLanguage);
	}

	/// <summary>
	/// Creates the table for the given index and has it copy its values over these statics. Only 0
	/// to 7 are handled, and any other value changes nothing. Example: 1 builds the French table,
	/// so Score and every other string switch to French.
	/// </summary>
	public static void setLanguageStrings(int lang){
		if(lang == 0){
			Constant_Strings_English constant_English = new Constant_Strings_English();
			constant_English.setLangStrings();
		}else if(lang == 1){
			Constant_Strings_French constant_French = new Constant_Strings_French();
			constant_French.setLangStrings();
		}else if(lang == 2){
			Constant_Strings_German constant_German = new Constant_Strings_German();
			constant_German.setLangStrings();
		}else if(lang == 3){
			Constant_Strings_Dansk constant_Dansk = new Constant_Strings_Dansk();
			constant_Dansk.setLangStrings();
		}else if(lang == 4){
			Constant_Strings_Dutch constant_Dutch = new Constant_Strings_Dutch();
			constant_Dutch.setLangStrings();
		}else if(lang == 5){
			Constant_Strings_Italian constant_Italian = new Constant_Strings_Italian();
			constant_Italian.setLangStrings();
		}else if(lang == 6){
			Constant_Strings_Spanish constant_Spanish = new Constant_Strings_Spanish();
			constant_Spanish.setLangStrings();
		}else if(lang == 7){
			Constant_Strings_Portuguese constant_Portuguese = new Constant_Strings_Portuguese();
			constant_Portuguese.setLangStrings();
		}
	}

	public static void setSystemLanguage(){
		// When the key is missing this returns "default", which matches no branch, so
		// SelectLanguage keeps its current value.
		string langStr = PlayerPrefs.GetString("language", "default");
		// Matching is exact and case-sensitive: "fr-ca" selects 1, but "FR" or "en-us" match
		// nothing.
		if(langStr == "en"){
			Constant_Init.SelectLanguage = 0;
		}else if(langStr == "fr" || langStr == "fr-fr" || langStr == "fr-ca"
			|| langStr == "fr-ch" || langStr == "fr-lu" || langStr == "fr-be"){
			Constant_Init.SelectLanguage = 1;
		}else if(langStr == "de" || langStr == "de-de" || langStr == "de-at" || langStr == "de-li"
			|| langStr == "de-lu" || langStr == "de-ch"){
			Constant_Init.SelectLanguage = 2;
		}else if(langStr == "da"){
			Constant_Init.SelectLanguage = 3;
		}else if(langStr == "nl" || langStr == "nl-nl" || langStr == "nl-be"){
			Constant_Init.SelectLanguage = 4;
		}else if(langStr == "it" || langStr == "it-it" || langStr == "it-ch"){
			Constant_Init.SelectLanguage = 5;
		}else if(langStr == "es" || langStr == "es-es"){
			Constant_Init.SelectLanguage = 6;
		}else if(langStr == "pt" || langStr == "pt-pt" || langStr == "pt-br"){
			Constant_Init.SelectLanguage = 7;
		}
	}

}

/*
 * French text table, used for index 1. That index covers "fr" and the regional codes fr-fr, fr-ca,
 * fr-ch, fr-lu and fr-be. The constructor sets the 24 private strings, and setLangStrings pushes
 * each into the ConstantStrings static of the same name, apart from the crossed help lines.
 * ConstantStrings.setLanguageStrings creates the object, calls setLangStrings once, and drops it.
 */
using UnityEngine;

[System.Serializable]
public class Constant_Strings_French : MonoBehaviour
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
	/// Every field is filled here, so no ConstantStrings entry is set to null by the copy. Padded
	/// values such as Equipped keep their trailing spaces.
	/// </summary>
	public Constant_Strings_French(){
		Mission_Selection = "Sélectionnez Joueur & Arme";
		Mission_Number = "Acheter ";
		Equipped = "équipée   ";
		Equip = "équiper   ";
		UnEquip = "unequip   ";
		
		Tap_to_Hit = "Appuyez sur Frapper";
		Tutorial = "Tutoriel:";
		TimeUp = "Le temps est écoulé";
		TimePlayed = "Temps de jeu";
		TimeBonus = "+5 sec";
		
		Unlock_Level = "à ouvrir niveau";
		Help_Screen = "Aider ";
		HelpText_1 = "Appuyez sur pour accélérer le vélo";
		HelpText_2 = "Inclinaison votre dispositif à tour droit et gauche";
		HelpText_3 = "Frapper plusieurs coureurs pour obtenir un bonus de temps";
		HelpText_4 = "vélos doit être en position parallèle tout en frappant";
		HelpText_5 = "Objectif: frapper autant de coureurs que vous le pouvez";
		Pause_String = "J e u   P a u s e ";
		Loading_Text = "Chargement . . . ";
		GameOver = "J e u    S u r";
		selectLanguage = "Sélectionner  Langue";
		highScore = "Haut  score";
		Score = "Score  ";
		New = "Nouveau ";
	}
	
	public void setLangStrings(){
		ConstantStrings.Mission_Selection = Mission_Selection;
		ConstantStrings.Mission_Number = Mission_Number;
		ConstantStrings.Help_Screen = Help_Screen;
		ConstantStrings.HelpText_1 = HelpText_1;
		// Help lines are remapped so they appear in the default ConstantStrings order. HelpText_4
		// (parallel bikes) becomes HelpText_2, HelpText_3 becomes HelpText_4, and HelpText_2
		// (tilting) becomes HelpText_3.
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

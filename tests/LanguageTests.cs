/*
 * Language tests store a language code before FirstScreen loads and check the texts in
 * ConstantStrings, with SelectLanguage set back to 0 each time. An unknown code leaves English.
 */
using UnityEngine;
using Xunit;

public class LanguageTests
{
	static void Start(string code)
	{
		Constant_Init.SelectLanguage = 0;
		Play.Open("FirstScreen", () => PlayerPrefs.SetString("language", code));
	}

	[Fact]
	public void StoredCodeGivesItsTextsAndAnUnknownOneLeavesEnglish()
	{
		Start("fr-ca");
		Assert.Equal("Chargement . . . ", ConstantStrings.Loading_Text);
		Assert.Equal("vélos doit être en position parallèle tout en frappant", ConstantStrings.HelpText_2);

		Start("de");
		Assert.Equal("Verladungg . . . ", ConstantStrings.Loading_Text);

		Start("xx");
		Assert.Equal("L o a d i n g . . . ", ConstantStrings.Loading_Text);
		Assert.Equal("Bikes Should Be In Parallel Position While Hitting", ConstantStrings.HelpText_2);
	}
}

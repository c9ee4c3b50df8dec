using UnityEngine;
using Xunit;

public class FirstScreenTests
{
	[Fact]
	public void HelpButtonGlowsWhilePressedAndLoadsHelpOnRelease()
	{
		Play.Open("FirstScreen");
		GUITexture button = Play.Get<GUITexture>("Button_Help");
		GUITexture loadingScreen = Play.Get<GUITexture>("LoadingScreen");
		GUIText loadingText = Play.Get<GUIText>("LoadingText");

		Play.Do("down Button_Help");
		Assert.Equal("textureGlow", button.texture.name);
		Assert.Contains("sound buttonClick", Host.Seen);

		Play.Do("up Button_Help");
		Assert.Equal("Button_Help", button.texture.name);
		Assert.True(loadingScreen.enabled);
		Assert.Equal(ConstantStrings.Loading_Text, loadingText.text);
		Assert.Equal("Help", Application.loadedLevelName);
	}
}

using UnityEngine;
using Xunit;

public class EndOfRoundTests
{
	[Fact]
	public void DecliningSavesTheBestScoreTotalAndUnlocksAndShowsTheButtons()
	{
		ConstantStrings.setLanguageStrings(0);
		FightTests.StartRound();
		Play.Do("enter PunchTriggerLeft Cube5", "tap LeftHitButton", "wait 1", "collide PlayerCar SideWalls", "wait 2");

		Play.Do("tap EndScreen", "wait 0.1");
		Assert.True(Play.Get<GUITexture>("EndGameScreen").enabled);
		Assert.Single(Host.Seen, "interstitial");
		Assert.Equal(1, PlayerPrefs.GetInt("playerScore"));
		Assert.Equal("High Score             1", Play.Get<GUIText>("HighScoreText").text);
		Assert.Contains("score 1 submitted to board 1", Host.Seen);
		Assert.Equal(1, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level-3"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level-4"));
		Assert.Equal(new Rect(270, -11, 80, 80), Play.Get<GUITexture>("MainMenuButton").pixelInset);
		Assert.Equal(new Rect(380, -11, 80, 80), Play.Get<GUITexture>("RetryButton").pixelInset);
	}
}

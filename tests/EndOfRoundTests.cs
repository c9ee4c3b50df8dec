/*
 * Drives whole rounds through scripted steps of taps, trigger entries, collisions and waits, then
 * checks what follows a declined end screen. The checks cover the saved best and total scores,
 * leaderboard submissions, level unlocks, button placement, and the retry, main menu and restart
 * buttons. Each check reads either the lines the player saw and heard or the player prefs after
 * the script.
 */
using UnityEngine;
using Xunit;

public class EndOfRoundTests
{
	[Fact]
	public void DecliningSavesTheBestScoreTotalAndUnlocksAndShowsTheButtons()
	{
		ConstantStrings.setLanguageStrings(0);
		FightTests.StartRound(() => PlayerPrefs.SetInt("totalScore", 900));
		// The asserts below expect this sequence to score 1, so the total saved before the round,
		// 900, becomes 900 + 1 = 901.
		Play.Do("enter PunchTriggerLeft Cube5", "tap LeftHitButton", "wait 1", "collide PlayerCar SideWalls", "wait 2");

		Play.Do("tap EndScreen", "wait 0.1");
		Assert.True(Play.Get<GUITexture>("EndGameScreen").enabled);
		Assert.Single(Host.Seen, "interstitial");
		Assert.Equal(1, PlayerPrefs.GetInt("playerScore"));
		Assert.Equal("High Score             1", Play.Get<GUIText>("HighScoreText").text);
		Assert.Contains("score 1 submitted to board 1", Host.Seen);
		Assert.Equal(901, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level-3"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level-4"));
		Assert.Equal(new Rect(270, -11, 80, 80), Play.Get<GUITexture>("MainMenuButton").pixelInset);
		Assert.Equal(new Rect(380, -11, 80, 80), Play.Get<GUITexture>("RetryButton").pixelInset);
	}
}

public class EndOfRoundRuleTests
{
	/// <summary>A round with that best score saved, crashed at score 0 and declined.</summary>
	static void DeclineWithBest(int best)
	{
		FacebookInterface.isLoggedIn = false;
		AnimationPlaying.showThisAgain = false;
		// The setup action stores the given best as playerScore before the level's scene is built.
		Play.Open("slope_level_6", () => PlayerPrefs.SetInt("playerScore", best));
		Play.Do("wait 1.1", "collide PlayerCar SideWalls", "wait 1.2", "tap EndScreen", "wait 1");
	}

	[Fact]
	public void TieKeepsTheBestAndSubmitsNothingToBoardOne()
	{
		DeclineWithBest(0);
		// A score of 0 against a saved best of 0 is a tie, so nothing may reach board 1.
		Assert.DoesNotContain(Host.Seen, s => s.EndsWith("board 1"));
	}

	[Fact]
	public void TotalGoesToBoardTwoOnlyOnceTimeRunsAgain()
	{
		DeclineWithBest(3);
		Assert.DoesNotContain(Host.Seen, s => s.EndsWith("board 2"));
		// Frames advance Time.time by their length times Time.timeScale, so anything that waits on
		// game time stays pending until the scale is back to 1.
		Time.timeScale = 1;
		Play.Do("wait 0.6");
		Assert.Contains("score 0 submitted to board 2", Host.Seen);
	}

	[Fact]
	public void RetryLoadsAFightLevelAndMainMenuRestartsTime()
	{
		DeclineWithBest(3);
		Play.Do("tap RetryButton");
		Assert.Contains("sound buttonClick", Host.Seen);
		Assert.Contains(Application.loadedLevelName, Scenes.Levels);

		DeclineWithBest(3);
		Play.Do("tap MainMenuButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("FirstScreen", Application.loadedLevelName);
	}

	[Fact]
	public void RestartShowsAfterFourSecondsOfRunningTimeAndLoadsTheFirstLevel()
	{
		FightTests.StartRound();
		GUITexture restart = Play.Get<GUITexture>("Restart");
		Play.Do("collide PlayerCar SideWalls", "wait 10");
		// The ten seconds of waiting pass after the crash with time stopped, so they add nothing
		// toward the four seconds; only the 3.1 s after the scale is restored count.
		Assert.False(restart.enabled);
		Time.timeScale = 1;
		Play.Do("wait 3.1");
		Assert.True(restart.enabled);
		Play.Do("tap Restart");
		Assert.Equal("FirstScreen", Application.loadedLevelName);
	}
}

using UnityEngine;
using Xunit;

public class FightTests
{
	/// <summary>A fight level with the tutorial shown, played until the round starts.</summary>
	internal static void StartRound()
	{
		AnimationPlaying.showThisAgain = true;
		Play.Open("slope_level_2");
		Play.Do("wait 7");
	}

	[Fact]
	public void PunchButtonFadesInBeforePlayFadesOutInPlayAndPunchesAnEnemyAlongside()
	{
		AnimationPlaying.showThisAgain = true;
		Play.Open("slope_level_2");
		GUITexture button = Play.Get<GUITexture>("PunchButton");
		Play.Do("wait 1");
		Assert.Equal("fadeIn", button.texture.name);

		Play.Do("wait 6");
		Assert.Equal("fadeOut", button.texture.name);

		Play.Do("enter PunchTriggerRight Cube1", "tap PunchButton");
		Assert.Equal("fadeGlow", button.texture.name);
		Assert.Contains("sound buttonClick", Host.Seen);
		Play.Do("wait 1");
		Assert.Equal(1, AnimationPlaying.score);
		Assert.Contains("sound enemyFall", Host.Seen);
	}
}

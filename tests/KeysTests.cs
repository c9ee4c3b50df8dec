using UnityEngine;
using Xunit;

public class KeysTests
{
	[Fact]
	public void ContinueSpendsKeysAndTheRoundPlaysOn()
	{
		FightTests.StartRound();
		Play.Do("collide PlayerCar SideWalls", "wait 2");
		Assert.Equal(2, Constant_Init.gameState);
		string alert = Play.Do("show KeysAlert");
		Assert.Contains("enabled True texture KeysAlert", alert);
		Assert.Contains("text \"Use Life Keys To Continue?\"", alert);
		Assert.Contains("text \"5\"", alert);
		Assert.Contains("text \"1\"", alert);

		Play.Do("tap ContinueButton", "wait 0.1");
		Assert.Equal(0, Constant_Init.gameState);
		Assert.Equal(4, PlayerPrefs.GetInt("keysCount"));
		Assert.False(Play.Get<GUITexture>("KeysAlert").enabled);

		Play.Do("wait 3", "collide PlayerCar SideWalls", "wait 2");
		alert = Play.Do("show KeysAlert");
		Assert.Contains("enabled True texture KeysAlert", alert);
		Assert.Contains("text \"2\"", alert);
	}
}

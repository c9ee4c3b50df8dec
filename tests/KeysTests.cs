/*
 * Keys tests crash a round into the walls and then work the keys alert that offers a continue.
 * Successive continues spend 1, then 2 keys, and the third alert shows 4. When the player holds
 * too few keys, the alert offers the first pack that covers the shortfall, and a paid store answer
 * adds the pack and continues. CrashWithKeys stores the key count before the level loads, and the
 * JCBridgeDevice.answerPaid switch is restored in a finally block.
 */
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
		Assert.True(Play.Get<GUITexture>("EndScreen").enabled);
		Assert.True(Play.Get<GUITexture>("ContinueButton").enabled);

		// Continuing spends 1 key, taking 5 to 4, and gameState returns to 0.
		Play.Do("tap ContinueButton", "wait 0.1");
		Assert.Equal(0, Constant_Init.gameState);
		Assert.Equal(4, PlayerPrefs.GetInt("keysCount"));
		Assert.False(Play.Get<GUITexture>("KeysAlert").enabled);

		// The second continue spends 2 more, leaving 2.
		Play.Do("wait 3", "collide PlayerCar SideWalls", "wait 2", "tap ContinueButton", "wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("keysCount"));
		Play.Do("wait 3", "collide PlayerCar SideWalls", "wait 2");
		alert = Play.Do("show KeysAlert");
		Assert.Contains("enabled True texture KeysAlert", alert);
		Assert.Contains("text \"4\"", alert);
	}

	/// <summary>A round whose player holds that many keys, crashed and waiting at the keys alert.</summary>
	static void CrashWithKeys(int keys, bool loggedIn = false)
	{
		FacebookInterface.isLoggedIn = loggedIn;
		AnimationPlaying.showThisAgain = false;
		Play.Open("slope_level_4", () =>
		{
			PlayerPrefs.SetInt("keysFlag", 1);
			PlayerPrefs.SetInt("keysCount", keys);
		});
		Play.Do("wait 1.1", "collide PlayerCar SideWalls", "wait 1.2");
	}

	[Fact]
	public void ShortOfKeysOffersAPackAndAnUnpaidBuyLeavesTheOffer()
	{
		// At -1 keys the player is 2 short, which the 25-key pack covers. An unpaid answer leaves
		// the count, the offer and the ended round unchanged.
		CrashWithKeys(-1);
		Play.Do("tap ContinueButton");
		string offer = "text \"You Need More 2 Keys To Continue.\nBuy 25 Keys For $0.99?\"";
		Assert.Contains(offer, Play.Do("show KeysAlert"));
		Assert.True(Play.Get<GUITexture>("BuyButton").enabled);

		Play.Do("tap BuyButton", "wait 0.1");
		Assert.Contains("in-app 5 answered -1", Host.Seen);
		Assert.Contains(offer, Play.Do("show KeysAlert"));
		Assert.Equal(2, Constant_Init.gameState);
		Assert.Equal(-1, PlayerPrefs.GetInt("keysCount"));
	}

	[Fact]
	public void ShortfallPicksTheFirstPackThatCoversIt()
	{
		// At -79 keys the shortfall of 80 is more than 25, so the 135-key pack is offered.
		CrashWithKeys(-79);
		Play.Do("tap ContinueButton");
		Assert.Contains("You Need More 80 Keys To Continue.\nBuy 135 Keys For $2.99?", Play.Do("show KeysAlert"));
	}

	[Fact]
	public void PaidAnswerAddsThePackAndContinues()
	{
		CrashWithKeys(0);
		JCBridgeDevice.answerPaid = true;
		try
		{
			Play.Do("tap ContinueButton", "tap BuyButton", "wait 0.1");
		}
		finally
		{
			JCBridgeDevice.answerPaid = false;
		}
		Assert.Contains("in-app 5 answered 5", Host.Seen);
		// From 0 keys the 25-key pack is added and the continue spends 1, giving 24.
		Assert.Equal(24, PlayerPrefs.GetInt("keysCount"));
		Assert.Equal(0, Constant_Init.gameState);
	}

	[Fact]
	public void LoggedInAlertNamesAFriendWhoBeatsTheRun()
	{
		FacebookInterface.playerName = "Me";
		FacebookInterface.names = new[] { "Me", "Ann", "Bob" };
		FacebookInterface.scores = new[] { 0, 3, 7 };
		FacebookInterface.photos = new Texture[] { new Texture(), new Texture(), new Texture() };
		try
		{
			CrashWithKeys(5, true);
			// Bob's 7 is the highest friend score, and Ann's 3 is passed over.
			Assert.Contains("You Are Just 7 Points Away To Beat Bob's Score.", Play.Do("show KeysAlert"));
		}
		finally
		{
			FacebookInterface.isLoggedIn = false;
		}
	}
}

/*
 * Start-screen tests open FirstScreen and check button feedback, scene loads, the garage skin
 * switch, the tutorial choice, the play button's random pick and the level shop. Static shop and
 * language values outlive Play.Open, which only resets Host and PlayerPrefs, so ResetShop sets
 * them before each shop test. The store answers unpaid unless UM_InAppPurchaseManager.answerPaid
 * is set, and the paid test turns it back off in a finally block.
 */
using ca.HenrySoftware.CoverFlow;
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

		// Pressing swaps in the glow texture and clicks. Releasing restores the button's own
		// texture, shows the loading screen with the loading text and loads the Help scene.
		Play.Do("down Button_Help");
		Assert.Equal("textureGlow", button.texture.name);
		Assert.Contains("sound buttonClick", Host.Seen);

		Play.Do("up Button_Help");
		Assert.Equal("Button_Help", button.texture.name);
		Assert.True(loadingScreen.enabled);
		Assert.Equal(ConstantStrings.Loading_Text, loadingText.text);
		Assert.Equal("Help", Application.loadedLevelName);
	}

	[Fact]
	public void AdIsMadeOncePerRun()
	{
		// The flag is static and survives scene loads, so after the first load makes the ad
		// object, reloading FirstScreen makes none.
		InstantiateAd.Ad_exist_flag = false;
		Play.Open("FirstScreen");
		Assert.NotNull(Host.Find("Ad_Mob"));

		Play.Do("load FirstScreen");
		Assert.Null(Host.Find("Ad_Mob"));
	}

	[Fact]
	public void PressedButtonShrinksByFourPercentAndComesBack()
	{
		Play.Open("FirstScreen");
		GUITexture button = Play.Get<GUITexture>("Button_Help");
		Play.Do("down Button_Help");
		// A 100 by 50 button shrinks by 4% to 96 by 48 while pressed, keeping its 20,20 corner.
		Assert.Equal(new Rect(20, 20, 96, 48), button.pixelInset);
		button.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(new Rect(20, 20, 100, 50), button.pixelInset);
	}

	[Fact]
	public void GarageTapPutsTheNextSkinOnAndTheRoundUsesIt()
	{
		// Starting at counter 4, the tap shows skin 4 and wraps the counter to 0, which the next
		// level then uses.
		ChangeColor.counter_of_PlayerTexture = 4;
		Play.Open("FirstScreen");
		Transform bike = Host.Find("GarageBike").transform;
		float height = bike.position.y;
		Quaternion turn = bike.rotation;

		Play.Do("down GarageBike", "wait 0.1");
		// Pressing drops the bike by 0.2 within 0.1 s. After the tap it comes back up and turns,
		// and the change sound is logged twice in all.
		Assert.Equal(height - 0.2f, bike.position.y, 3);
		Play.Do("up GarageBike", "tap GarageBike");
		Assert.Single(Host.Seen, "sound changeBike");

		Play.Do("wait 1");
		Assert.Equal(height, bike.position.y, 3);
		Assert.NotEqual(turn, bike.rotation);
		Assert.Equal("CharacterColor4", Play.Get<Renderer>("characterRenderer1").material.mainTexture.name);
		Assert.Equal("PlayerCarColor_L4", Play.Get<Renderer>("PlayerBikeRenderer_tyre2").material.mainTexture.name);
		Assert.Equal(2, Host.Seen.FindAll(s => s == "sound changeBike").Count);
		Assert.Equal(0, ChangeColor.counter_of_PlayerTexture);

		Play.Do("load slope_level_4", "wait 0.1");
		Assert.Equal("bikeColor0", Play.Get<Renderer>("muscle_bike").material.mainTexture.name);
		Assert.Equal("CharacterColor0", Play.Get<Renderer>("muscle_char2").material.mainTexture.name);
	}

	[Fact]
	public void TutorialBoxFlipsTheHelpChoice()
	{
		AnimationPlaying.showThisAgain = true;
		Play.Open("FirstScreen");
		GUITexture box = Play.Get<GUITexture>("TutorialBox");
		Play.Do("tap TutorialBox");
		Assert.False(AnimationPlaying.showThisAgain);
		Assert.Equal("uncheck", box.texture.name);
		Play.Do("tap TutorialBox");
		Assert.True(AnimationPlaying.showThisAgain);
		Assert.Equal("check", box.texture.name);
	}

	[Fact]
	public void StartGatewayIsPickedFromOneToFour()
	{
		Play.Open("FirstScreen");
		PlayButtonMission button = Play.Get<PlayButtonMission>("PlayButton");
		bool sawFour = false;
		// Sixty taps make it all but certain that the top value 4 shows up at least once.
		for (int i = 0; i < 60; i++)
		{
			Play.Do("tap PlayButton");
			Assert.InRange(button.rand, 1, 4);
			sawFour |= button.rand == 4;
		}
		Assert.True(sawFour);
	}

	static void ResetShop()
	{
		LevelUnlock_PaymentManager.EnableAllGamePlayButtons = false;
		LevelUnlock_PaymentManager.PaymentStatus = -1;
		FlowView.LockingArray[3] = 0;
		Constant_Init.SelectLanguage = 0;
		Play.Open("FirstScreen");
	}

	[Fact]
	public void LevelPurchaseIsAnsweredUnpaidAndRestoreAsksTheStore()
	{
		ResetShop();
		// With the default unpaid answer, the purchase re-enables the buttons and hides the
		// transparent screen, but the payment status is 0 and level 3 stays locked.
		Play.Do("call LevelUnlock_PaymentManager.buyItem InAppTestNonConsumable");
		Assert.True(LevelUnlock_PaymentManager.EnableAllGamePlayButtons);
		Assert.False(Play.Get<GUITexture>("TransparentScreen").enabled);
		Assert.True(Host.Find("DisableTouch").active);
		Assert.Equal(0, LevelUnlock_PaymentManager.PaymentStatus);
		Assert.Equal(0, FlowView.LockingArray[3]);
		Assert.Equal(0, PlayerPrefs.GetInt("Level-3"));

		Play.Do("tap RestoreButton");
		Assert.Contains("store restore: nothing restored", Host.Seen);
	}

	[Fact]
	public void PaidLevelPurchaseUnlocksTheLevel()
	{
		ResetShop();
		UM_InAppPurchaseManager.answerPaid = true;
		try
		{
			Play.Do("call LevelUnlock_PaymentManager.buyItem InAppTestNonConsumable");
		}
		finally
		{
			UM_InAppPurchaseManager.answerPaid = false;
		}
		// A paid answer unlocks level 3 in both the lock array and PlayerPrefs and sets status 2.
		Assert.Equal(1, FlowView.LockingArray[3]);
		Assert.Equal(1, PlayerPrefs.GetInt("Level-3"));
		Assert.Equal(" EQUIP   ", Play.Get<GUIText>("Mission_Number").text);
		Assert.Equal("tickWrong", Play.Get<GUITexture>("Tick").texture.name);
		Assert.Equal(2, LevelUnlock_PaymentManager.PaymentStatus);
	}
}

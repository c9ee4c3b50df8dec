/*
 * Fight-scene tests drive a slope level through Play's text commands, then read static game flags,
 * component fields and the Host.Seen log of sounds and device calls. Most tests begin with
 * StartRound, which leaves the round in play. The rest open a level themselves when they need the
 * help screen, saved weapons or the phase before play. Across the tests Constant_Init.gameState
 * reads -1 before play, 0 while playing and 2 once the round is over.
 */
using UnityEngine;
using Xunit;

public class FightTests
{
	/// <summary>A fight level with the tutorial shown, played until the round starts.</summary>
	internal static void StartRound(System.Action prepare = null)
	{
		// Logged out and with the tutorial on, the help screen runs first. The 7 seconds cover the
		// 5.1 it takes to close plus the further second before gameState turns 0, as the next test
		// times.
		FacebookInterface.isLoggedIn = false;
		AnimationPlaying.showThisAgain = true;
		Play.Open("slope_level_2", prepare);
		Play.Do("wait 7");
	}

	/// <summary>
	/// The player's Animation, whose clip name shows which move the rider is in.
	/// </summary>
	static Animation Rider() { return Play.Get<Animation>("Player"); }

	[Fact]
	public void RoundStartsAfterTheHelpScreenAndEnemiesRide()
	{
		AnimationPlaying.showThisAgain = true;
		Play.Open("slope_level_Rough 2");
		Assert.Contains("sound bikeStart", Host.Seen);
		Assert.Equal("STANDING", Rider().clip);
		Assert.True(Play.Get<GUITexture>("HelpTexture").enabled);

		// At 5.1 s the help texture is destroyed, yet hits stay off until gameState turns 0 a
		// second later.
		Play.Do("wait 5.1");
		Assert.Null(Host.Find("HelpTexture"));
		Assert.Equal(-1, Constant_Init.gameState);
		Assert.False(AnimationPlaying.enable_hit);

		Play.Do("wait 1");
		Assert.Equal(0, Constant_Init.gameState);
		Assert.True(AnimationPlaying.enable_hit);
		// Once play starts, both the player and an enemy rider are on the riding clip.
		Assert.Equal("Take 001", Rider().clip);
		Assert.Equal("Take 001", Play.Get<Animation>("EnemyRider-3").clip);
	}

	[Fact]
	public void UncheckedTutorialStartsPlayAfterOneSecond()
	{
		// With the tutorial unchecked there is no help screen, so play starts after about one
		// second instead of six.
		AnimationPlaying.showThisAgain = false;
		Play.Open("slope_level_6");
		Assert.False(Play.Get<GUITexture>("HelpTexture").enabled);
		Play.Do("wait 1.1");
		Assert.Equal(0, Constant_Init.gameState);
	}

	[Fact]
	public void TiltLeansTheRiderAndSteerLeansAnEnemy()
	{
		StartRound();
		AnimationPlaying playing = Play.Get<AnimationPlaying>("Player");
		Play.Do("tilt 0.4", "wait 1");
		// A tilt of 0.4 sets the lean offset to 0.7, while a tilt of 0.04 brings it back to 0.
		Assert.Equal(0.7f, playing.tempPos.x, 2);
		Play.Do("tilt 0.04", "wait 1");
		Assert.Equal(0f, playing.tempPos.x, 2);

		// An enemy steered at 0.5 settles at 0.875 after two seconds, and the same value drives
		// its RIGHT clip time, negated for LEFT.
		Play.Do("set EnemyRider-2 AnimationController.inputSteer 0.5", "wait 2");
		Assert.Equal(0.875f, Play.Get<AnimationController>("EnemyRider-2").tempPos.x, 0.01f);
		Assert.Equal(0.875f, Play.Get<Animation>("EnemyRider-2")["RIGHT"].normalizedTime, 0.01f);
		Assert.Equal(-0.875f, Play.Get<Animation>("EnemyRider-2")["LEFT"].normalizedTime, 0.01f);
	}

	[Fact]
	public void PunchOnAnEnemyAlongsideKnocksItDown()
	{
		StartRound();
		AnimationController enemy = Play.Get<AnimationController>("EnemyRider-1");
		// The hit sound plays at once on the tap, but the knockdown, its fall sound and the score
		// point come about 0.33 s later.
		Play.Do("enter PunchTriggerRight Cube1", "tap PunchButton");
		// The move is picked at random between a kick and a punch, so either clip is accepted.
		Assert.Contains(Rider().clip, new[] { "Right_legKick", "Right_handPunch" });
		Assert.Contains("sound hit", Host.Seen);
		Assert.False(enemy.enemy_gotHit);

		Play.Do("wait 0.33");
		Assert.True(enemy.enemy_gotHit);
		Assert.Contains("sound enemyFall", Host.Seen);
		Assert.Equal(1, AnimationPlaying.score);
		Assert.NotEqual("Take 001", Rider().clip);

		// By 0.53 s after the tap the rider is back on the riding clip.
		Play.Do("wait 0.2");
		Assert.Equal("Take 001", Rider().clip);
	}

	[Fact]
	public void LeftButtonAttacksOnTheLeftAndHandHoldsBothFlagsOneSecond()
	{
		StartRound();
		Play.Do("enter PunchTriggerLeft Cube6", "tap LeftHitButton");
		Assert.Contains(Rider().clip, new[] { "Left_legKick", "Left_handPunch" });
		Play.Do("wait 0.5");
		Assert.True(Play.Get<AnimationController>("EnemyRider-2").enemy_gotHit);

		// The hand button sets both hit flags; they are still true 0.9 s later and cleared by 1.1
		// s.
		Play.Do("exit PunchTriggerLeft Cube6", "tap HandButton", "wait 0.9");
		Assert.True(AnimationPlaying.hitRight && AnimationPlaying.hitLeft);
		Play.Do("wait 0.2");
		Assert.False(AnimationPlaying.hitRight || AnimationPlaying.hitLeft);
	}

	[Fact]
	public void AttackOnAnUnknownRiderOnlySoundsTheHit()
	{
		StartRound();
		// The stranger carries an enemy tag but belongs to no enemy rider, so the attack knocks
		// nobody down and scores no point.
		new GameObject("Stranger").tag = "EnemyLeftSide";
		Play.Do("enter PunchTriggerRight Stranger", "tap PunchButton", "wait 1");
		Assert.Contains("sound hit", Host.Seen);
		Assert.DoesNotContain("sound enemyFall", Host.Seen);
		Assert.Equal(0, AnimationPlaying.score);
	}

	[Fact]
	public void PunchButtonPulsesWhileAnEnemyIsAlongsideAndHoldsTouchesHalfASecond()
	{
		StartRound();
		GUITexture button = Play.Get<GUITexture>("PunchButton");
		Rect rest = button.pixelInset;
		// The button's inset changes within 0.05 s while an enemy is in the trigger. After the
		// exit, the inset is sampled twice 0.3 s apart to show the pulse stopped.
		Play.Do("enter PunchTriggerLeft Cube7", "wait 0.05");
		Assert.NotEqual(rest, button.pixelInset);
		Play.Do("exit PunchTriggerLeft Cube7", "wait 0.3");
		Rect stopped = button.pixelInset;
		Play.Do("wait 0.3");
		Assert.Equal(stopped, button.pixelInset);

		// A held touch sets both flags for about half a second: true at 0.4 s, false at 0.6 s.
		Play.Do("touch PunchButton", "wait 0.4");
		Assert.True(AnimationPlaying.hitRight && AnimationPlaying.hitLeft);
		Play.Do("wait 0.2");
		Assert.False(AnimationPlaying.hitRight || AnimationPlaying.hitLeft);

		// Pausing hides the punch button.
		Play.Do("tap PauseButton");
		Assert.False(button.enabled);
	}

	[Fact]
	public void UnlockedWeaponsJoinTheFightAndCanBeShown()
	{
		AnimationPlaying.showThisAgain = false;
		// The prepare step saves the unlocks before the scene loads, since Play.Open clears
		// PlayerPrefs first.
		Play.Open("slope_level_2", () =>
		{
			PlayerPrefs.SetInt("Weapon-2", 1);
			PlayerPrefs.SetInt("Weapon-4", 1);
		});
		AnimationPlaying playing = Play.Get<AnimationPlaying>("Player");
		// Unlocking Weapon-2 and Weapon-4 gives setingRandom_No 5 and the weapon objects numbered
		// 3 and 5 on each side.
		Assert.Equal(5, playing.setingRandom_No);
		Assert.Equal("RightWeapon3", playing.RightWeapons[0].name);
		Assert.Equal("RightWeapon5", playing.RightWeapons[1].name);
		Assert.Equal("LeftWeapon3", playing.LeftWeapons[0].name);
		Assert.Equal("LeftWeapon5", playing.LeftWeapons[1].name);

		Play.Do("wait 1.1", "enter PunchTriggerRight Cube1");
		bool stick = false;
		// The stick move is random, so up to 40 taps are tried. The 0.6 s gap outlasts the roughly
		// 0.53 s a move takes, so each tap starts from the riding clip.
		for (int i = 0; i < 40 && !stick; i++)
		{
			Play.Do("tap PunchButton");
			stick = Rider().clip == "Right_handStick";
			if (stick)
				Assert.True(playing.RightWeapons[0].active || playing.RightWeapons[1].active);
			Play.Do("wait 0.6");
		}
		Assert.True(stick);
	}

	[Fact]
	public void WallCrashEndsTheRound()
	{
		StartRound();
		// The crash sets gameOver at once, but time keeps running for about a second before the
		// round stops with timeScale 0 and gameState 2.
		Play.Do("collide PlayerCar SideWalls");
		Assert.True(AnimationPlaying.gameOver);
		Assert.Contains("sound playerFall", Host.Seen);
		Play.Do("wait 0.9");
		Assert.Equal(1f, Time.timeScale);
		Play.Do("wait 0.2");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(2, Constant_Init.gameState);
		Assert.False(Rider().enabled);
	}

	[Fact]
	public void OneSecondOnTheGroundCrashesAndLeavingSoonerDoesNot()
	{
		StartRound();
		Crash1 crash = Play.Get<Crash1>("PlayerCrash");
		// Leaving the ground after 0.5 s resets the count, so a full second in contact is needed
		// before the fall.
		Play.Do("enter PlayerCrash Base", "wait 0.5", "exit PlayerCrash Base", "wait 1");
		Assert.False(crash.fall);
		Assert.False(AnimationPlaying.gameOver);

		Play.Do("enter PlayerCrash Base", "wait 1.5");
		Assert.True(crash.fall);
		Assert.True(AnimationPlaying.gameOver);
		// The fall sound is logged exactly once over both contacts.
		Assert.Single(Host.Seen, "sound playerFall");
	}

	[Fact]
	public void EnemyFallsAfterOneSecondAgainstThePlayerAndLeavingResetsIt()
	{
		StartRound();
		Crash crash = Play.Get<Crash>("EnemyCrash-2");
		// Staying against the player for more than a second makes the enemy fall; leaving clears
		// both the fall and the touching flag.
		Play.Do("enter EnemyCrash-2 PlayerBase", "wait 1.1");
		Assert.True(crash.fall);
		Play.Do("exit EnemyCrash-2 PlayerBase");
		Assert.False(crash.fall);
		Assert.False(crash.isTouching);
	}

	[Fact]
	public void LeanOverTenDegreesEasesBackWhilePlaying()
	{
		StartRound();
		Transform bike = Host.Find("PlayerCar").transform;
		// A 30° lean is brought back to about 10° or less within a second, while an 8° lean is
		// left as it is.
		bike.rotation = Quaternion.Euler(0, 0, 30);
		Play.Do("wait 1");
		Assert.InRange(bike.eulerAngles.z, 0, 10.5f);
		bike.rotation = Quaternion.Euler(0, 0, 8);
		Play.Do("wait 1");
		Assert.Equal(8f, bike.eulerAngles.z, 2);
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestartsIt()
	{
		StartRound();
		Play.Do("tap PauseButton");
		Assert.True(AnimationPlaying.pause);
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("sound buttonClick", Host.Seen);
		Assert.Contains("interstitial", Host.Seen);
		Assert.True(Play.Get<GUITexture>("PauseScreen").enabled);
		Assert.True(Play.Get<GUIText>("PauseText").enabled);

		// Clearing the log makes the next checks see only what the resume tap logs.
		Host.Seen.Clear();
		Play.Do("tap ResumeButton");
		Assert.False(AnimationPlaying.pause);
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("sound buttonClick", Host.Seen);
		Assert.False(Play.Get<GUITexture>("PauseScreen").enabled);
		Assert.False(Play.Get<GUIText>("PauseText").enabled);
	}

	[Fact]
	public void PauseOutsidePlayOnlyLaunchesTheInterstitial()
	{
		AnimationPlaying.showThisAgain = true;
		Play.Open("slope_level_2");
		// Before play starts, pause neither sets the flag nor stops time; it only asks for the
		// interstitial.
		Play.Do("tap PauseButton");
		Assert.False(AnimationPlaying.pause);
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("interstitial", Host.Seen);
	}

	[Fact]
	public void PunchButtonFadesInBeforePlayFadesOutInPlayGlowsOnAPunchAndHidesWhenOver()
	{
		AnimationPlaying.showThisAgain = true;
		Play.Open("slope_level_2");
		GUITexture button = Play.Get<GUITexture>("PunchButton");
		Play.Do("wait 1");
		// The button texture reads fadeIn during the help screen and fadeOut once play is on.
		Assert.Equal("fadeIn", button.texture.name);

		Play.Do("wait 6");
		Assert.Equal("fadeOut", button.texture.name);

		Play.Do("enter PunchTriggerRight Cube1", "wait 0.08");
		// While an enemy is in the trigger, the pulsing width is between 155 and 160 after 0.08 s.
		Assert.InRange(button.pixelInset.width, 155f, 160f);
		Play.Do("tap PunchButton");
		Assert.Equal("fadeGlow", button.texture.name);
		// A second tap 0.1 s after the first logs no further click, so exactly one is seen.
		Play.Do("wait 0.1", "tap PunchButton", "wait 1");
		Assert.Single(Host.Seen, "sound buttonClick");

		// Within 0.1 s of a wall crash the button is hidden.
		Play.Do("collide PlayerCar SideWalls", "wait 0.1");
		Assert.False(button.enabled);
	}
}

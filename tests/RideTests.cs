/*
 * Ride tests cover enemy distance states and respawn, the player bike's readout and moving parts,
 * skid trails, the ball, the device bridge and bike indexing. Distances along the circuit are set
 * through WaypointProgressTracker.progressDistance. A respawned enemy is placed one unit above the
 * circuit's route point for its new distance.
 */
using UnityEngine;
using Xunit;

public class RideTests
{
	static Vector3 RoutePoint(float distance)
	{
		return Play.Get<WaypointCircuit>("Circuit").GetRoutePoint(distance).position;
	}

	[Fact]
	public void EnemyIsNearOrFarAndComesBackAheadOnceThePlayerIsPast()
	{
		FightTests.StartRound();
		CarController enemy = Play.Get<CarController>("ComputerCar-1");
		WaypointProgressTracker tracker = Play.Get<WaypointProgressTracker>("ComputerCar-1");
		// With the player at 500, an enemy 90 ahead counts as near and one 100 ahead as far.
		Play.Do("set PlayerCar WaypointProgressTracker.progressDistance 500", "set ComputerCar-1 WaypointProgressTracker.progressDistance 590", "wait 0.1");
		Assert.True(enemy.enemyIsNear && !enemy.enemyIsFar);
		Play.Do("set ComputerCar-1 WaypointProgressTracker.progressDistance 600", "wait 0.1");
		Assert.True(enemy.enemyIsFar && !enemy.enemyIsNear);

		// An enemy 99.9 behind the player is respawned 300 ahead of the player, at about 800. It
		// is then held still for between 1.2 and 1.5 s.
		Play.Do("set PlayerCar WaypointProgressTracker.progressDistance 499.9", "set ComputerCar-1 WaypointProgressTracker.progressDistance 400", "axis Vertical 1", "wait 0.3");
		Assert.True(tracker.stopMoving);
		float respawned = Constant_Init.cPlayerDistanceCrossed[0];
		Assert.InRange(respawned - 300, 500, 501);
		Assert.Equal(respawned, tracker.progressDistance);
		Vector3 expected = RoutePoint(respawned) + Vector3.up;
		Assert.Equal(expected.z, Host.Find("ComputerCar-1").transform.position.z, 2);
		Assert.Equal(1f, Host.Find("ComputerCar-1").transform.position.y, 2);
		Play.Do("wait 0.9");
		Assert.True(tracker.stopMoving);
		Play.Do("wait 0.3");
		Assert.False(tracker.stopMoving);
	}

	[Fact]
	public void EnemyThatHitTheWallsComesBackAfterOneSecond()
	{
		FightTests.StartRound();
		// With the player at 50, an enemy that hits the walls keeps its distance for about a
		// second, then is moved to 350, which is 300 ahead.
		Play.Do("set PlayerCar WaypointProgressTracker.progressDistance 50", "wait 0.1");
		Play.Get<AnimationController>("EnemyRider-3").enemy_hitWalls = true;
		Play.Do("wait 0.9");
		Assert.Equal(60, Constant_Init.cPlayerDistanceCrossed[2]);
		Play.Do("wait 0.2");
		Assert.Equal(350, Constant_Init.cPlayerDistanceCrossed[2]);
		Assert.Equal(RoutePoint(350).z, Host.Find("ComputerCar-3").transform.position.z, 2);
	}

	[Fact]
	public void ThrottleAndSteerShowOnTheReadoutMudguardAndSuspension()
	{
		FightTests.StartRound();
		CarController car = Play.Get<CarController>("PlayerCar");
		Transform mudguard = Host.Find("Mudguard").transform;
		Transform wheel = Host.Find("FrontWheelModel").transform;
		Vector3 offset = mudguard.position - wheel.position;
		Vector3 fork = Host.Find("Suspension").transform.localPosition;

		// Full throttle and steer for 1.5 s give a speed of 11 to 13. The readout shows that speed
		// times 2.237 as mph, gear 2 of 5 and 100% throttle. Meanwhile the mudguard turns to 25°
		// and the fork rises by the 0.1 spring position.
		Play.Do("axis Vertical 1", "axis Horizontal 1", "set FrontWheel Wheel.suspensionSpringPos 0.1", "wait 1.5");
		Assert.InRange(car.CurrentSpeed, 11, 13);
		Assert.Equal(string.Format("{0:0} mph \nGear: 2/5\nRevs {1:0%}\nThrottle: 100%\n", car.CurrentSpeed * 2.237f, car.RevsFactor), Play.Get<GUIText>("CarGUI").text);
		Assert.Equal(25f, mudguard.localEulerAngles.y, 1);
		Assert.Equal(fork.y + 0.1f, Host.Find("Suspension").transform.localPosition.y, 3);
		// Raising the wheel by 0.1 moves the mudguard with it, so their vertical offset stays the
		// same.
		wheel.localPosition += new Vector3(0, 0.1f, 0);
		Play.Do("wait 0.1");
		Assert.Equal(offset.y, (mudguard.position - wheel.position).y, 3);

		// Releasing the throttle lets speed fall to between 7 and 9.5 within a second.
		Play.Do("axis Vertical 0", "wait 1");
		Assert.InRange(car.CurrentSpeed, 7, 9.5f);
		Assert.EndsWith("Throttle: 0%\n", Play.Get<GUIText>("CarGUI").text);
	}

	[Fact]
	public void DetachedSkidTrailKeepsItsColourThenFadesAndGoes()
	{
		Play.Open("slope_level_2");
		Renderer trail = Play.Get<Renderer>("SkidTrail");
		// The trail stays fully opaque until about 1.9 s, is partly faded about a second later and
		// is destroyed by 4.2 s.
		Play.Do("wait 1.9");
		Assert.Equal(1f, trail.material.color.a);
		Play.Do("wait 1");
		Assert.InRange(trail.material.color.a, 0.3f, 0.8f);
		Play.Do("wait 1.3");
		Assert.Null(Host.Find("SkidTrail"));
	}

	[Fact]
	public void BallRollsRelativeToTheCameraAndJumps()
	{
		Play.Open("Ball");
		Transform ball = Host.Find("Ball").transform;
		// In the Ball scene, forward input rolls the ball along +x with z unchanged, and the jump
		// button lifts it above 0.5.
		Play.Do("axis Vertical 1", "wait 1");
		Assert.True(ball.position.x > 4);
		Assert.Equal(0f, ball.position.z, 3);

		Play.Do("axis Vertical 0", "button Jump 1", "wait 0.5");
		Assert.True(ball.position.y > 0.5f);
	}

	[Fact]
	public void BallWithoutACameraRollsAlongWorldAxes()
	{
		// Here the ball has no camera to steer by, so horizontal input moves it along world x.
		Play.Open("Help");
		GameObject ball = new GameObject("Ball");
		ball.AddComponent<Ball>();
		ball.AddComponent<BallUserControl>();
		Play.Do("axis Horizontal 1", "wait 1");
		Assert.True(ball.transform.position.x > 4);
		Assert.Equal(0f, ball.transform.position.z, 3);
	}

	[Fact]
	public void BridgeRequestsReachTheDeviceOnce()
	{
		Play.Open("FirstScreen");
		Play.Do("call JCBridge.SubmitScore 3 42", "call JCBridge.LaunchLeaderboards", "call JCBridge.LaunchAchievements", "call JCBridge.LaunchAdInterstitial", "wait 0.1");
		// Each of the four requests is logged exactly once.
		Assert.Single(Host.Seen, "score 42 submitted to board 3");
		Assert.Single(Host.Seen, "leaderboards");
		Assert.Single(Host.Seen, "achievements");
		Assert.Single(Host.Seen, "interstitial");
	}

	[Fact]
	public void BikeIndexFollowsTheName()
	{
		// PlayerCar gives -1, ComputerCar-3 gives 2 and Truck gives 0.
		Assert.Equal("UtilsClass.GetCarIndex = -1", Play.Do("call UtilsClass.GetCarIndex PlayerCar"));
		Assert.Equal("UtilsClass.GetCarIndex = 2", Play.Do("call UtilsClass.GetCarIndex ComputerCar-3"));
		Assert.Equal("UtilsClass.GetCarIndex = 0", Play.Do("call UtilsClass.GetCarIndex Truck"));
	}
}

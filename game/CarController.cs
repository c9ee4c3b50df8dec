using System;
using UnityEngine;

/// <summary>
/// Drives a bike without a physics engine: throttle raises the speed toward maxSpeed, no throttle
/// lets it fall, the bike moves forward by its speed, and gear and revs follow from the speed.
/// </summary>
public class CarController : MonoBehaviour
{
	public float maxSpeed = 40;
	public bool got_hit;
	public bool enemyIsFar;
	public bool enemyIsNear;
	public bool enemyIsBehind;
	public int NumGears = 5;

	// Metres per second gained at full throttle, and lost with none.
	float acceleration = 8;
	float coastDeceleration = 4;
	float maxSteerAngle = 25;

	public float CurrentSpeed { get; private set; }
	public int GearNum { get; private set; }
	public float RevsFactor { get; private set; }
	public float AccelInput { get; private set; }
	public float CurrentSteerAngle { get; private set; }

	/// <summary>Called each physics step with steer in -1..1 and throttle in 0..1.</summary>
	public void Move(float steer, float accel)
	{
		AccelInput = Math.Max(0, Math.Min(1, accel));
		CurrentSteerAngle = Math.Max(-1, Math.Min(1, steer)) * maxSteerAngle;
		if (AccelInput > 0)
			CurrentSpeed = Math.Min(maxSpeed, CurrentSpeed + acceleration * AccelInput * Time.deltaTime);
		else
			CurrentSpeed = Math.Max(0, CurrentSpeed - coastDeceleration * Time.deltaTime);
		transform.position += transform.forward * CurrentSpeed * Time.deltaTime;

		// Each gear covers an equal share of the speed range; revs run 0..1 within it.
		float gearSpan = maxSpeed / NumGears;
		GearNum = Math.Min(NumGears - 1, (int)(CurrentSpeed / gearSpan));
		RevsFactor = Math.Min(1, (CurrentSpeed - GearNum * gearSpan) / gearSpan);
	}
}

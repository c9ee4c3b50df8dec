using UnityEngine;

/// <summary>
/// Counts how far its bike has ridden along the circuit and publishes it to Constant_Init: the
/// player's under playerDistanceCrossed, a rival's under cPlayerDistanceCrossed[its index].
/// </summary>
public class WaypointProgressTracker : MonoBehaviour
{
	public WaypointCircuit circuit;
	public bool stopMoving;
	public float progressDistance;
	public float playerProgDist2;
	CarController car;

	void Awake()
	{
		car = GetComponent<CarController>();
	}

	void FixedUpdate()
	{
		if (stopMoving)
			return;
		progressDistance += car.CurrentSpeed * Time.deltaTime;
		int carIndex = UtilsClass.GetCarIndex(gameObject.name);
		if (carIndex == -1)
			Constant_Init.playerDistanceCrossed = progressDistance;
		else
			Constant_Init.cPlayerDistanceCrossed[carIndex] = progressDistance;
	}
}

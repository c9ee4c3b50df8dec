/*
 * Keeps a mudguard at the offset from its wheel model that was captured in Start. It turns about
 * local Y by the car's current steer angle, so it follows steering but not wheel spin.
 */
using UnityEngine;

public class Mudguard : MonoBehaviour
{
	private Quaternion originalRotation;
	private Vector3 offset;
	public Wheel wheel;

	void Start()
	{
		originalRotation = transform.localRotation;
		offset = transform.position - wheel.wheelModel.transform.position;
	}

	void Update()
	{
		transform.localRotation = originalRotation * Quaternion.Euler(0, wheel.car.CurrentSteerAngle, 0);
		transform.position = wheel.wheelModel.transform.position + offset;
	}
}

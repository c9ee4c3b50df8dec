/*
 * Each frame, moves this object from its starting local position along its up axis by the wheel's
 * suspensionSpringPos.
 */
using UnityEngine;

public class Suspension : MonoBehaviour
{
	private Vector3 originalPosition;
	public Wheel wheel;

	void Start()
	{
		originalPosition = transform.localPosition;
	}

	void Update()
	{
		transform.localPosition = originalPosition + wheel.suspensionSpringPos * transform.up;
	}
}

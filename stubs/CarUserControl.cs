// Stand-in for the engine maker's sample car user control, which is not to be had: each physics
// step it hands the "Horizontal" and "Vertical" axes to its CarController's Move.
using UnityEngine;

[RequireComponent(typeof(CarController))]
public class CarUserControl : MonoBehaviour
{
	CarController car;

	void Awake()
	{
		car = GetComponent<CarController>();
	}

	void FixedUpdate()
	{
		car.Move(CrossPlatformInput.GetAxis("Horizontal"), CrossPlatformInput.GetAxis("Vertical"));
	}
}

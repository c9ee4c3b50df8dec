// Stand-in for the engine maker's sample Wheel script, which is not to be had: it holds what the
// missing physics would report about a wheel. The host sets these values.
using UnityEngine;

public class Wheel : MonoBehaviour
{
	public float suspensionSpringPos;
	public Transform wheelModel;
	public CarController car;
}

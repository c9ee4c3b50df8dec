// Stand-in for the engine maker's sample Ball script, which is not to be had: without a physics
// engine it moves the ball along the given direction, and up while jump is held.
using UnityEngine;

public class Ball : MonoBehaviour
{
	float movePower = 5;
	float jumpPower = 2;

	public void Move(Vector3 moveDirection, bool jump)
	{
		transform.position += moveDirection * movePower * Time.deltaTime;
		if (jump)
			transform.position += Vector3.up * jumpPower * Time.deltaTime;
	}
}

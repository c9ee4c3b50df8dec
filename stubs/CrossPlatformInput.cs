// Stand-in for the engine maker's sample cross-platform input, which is not to be had: it reads
// the stand-in engine's Input.
using UnityEngine;

public static class CrossPlatformInput
{
	public static float GetAxis(string name)
	{
		return Input.GetAxis(name);
	}

	public static bool GetButton(string name)
	{
		return Input.GetButton(name);
	}
}

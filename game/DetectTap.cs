using UnityEngine;

/// <summary>
/// Holds the shop's transparent screen and touch blocker, which a purchase's answer switches.
/// </summary>
public class DetectTap : MonoBehaviour
{
	public static DetectTap disableScript;
	public GUITexture TransparentScreen;
	public GameObject DisableTouch;

	void Awake()
	{
		disableScript = this;
	}
}

/*
 * Releasing a click on this object asks the iOS purchase manager to restore earlier purchases.
 */
using UnityEngine;

public class Restore : MonoBehaviour {
	
	public Texture2D normaltexture;
	public Texture2D GlowTexture;
	
	public GUITexture TransparentScreen;
	
	public GameObject DisableTouch;

	void OnMouseDown() {
	}
	void OnMouseUpAsButton() 

	{
		ISN_Singleton<IOSInAppPurchaseManager>.instance.restorePurchases();
	}
}

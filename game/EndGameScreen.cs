using UnityEngine;

public class EndGameScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AnimationPlaying.displayEndScreen = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	
		// The interstitial is launched only on the frame where the end screen is still hidden.
		// Enabling the texture right after stops it from launching again on every later frame.
		if(AnimationPlaying.displayEndScreen)
		{		
			if(guiTexture.enabled==false)
			{
				JCBridge.LaunchAdInterstitial();
			}


			
			guiTexture.enabled = true;
		}
	}
}

/*
 * A click during play sets the pause flag and stops time, and every click launches an interstitial
 * ad; the button stays hidden while the game is over.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {

    void OnMouseDown()
    {
        if (Constant_Init.gameState == gameState.IN_GAME)
        {
            AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.BUTTONCLICK);
            AnimationPlaying.pause = true;
            Time.timeScale = 0;
        }

        JCBridge.LaunchAdInterstitial();
	}
    // Update is called once per frame
    void Update () {

        if (AnimationPlaying.gameOver)
        {
            guiTexture.enabled = false;
        }
        else
        {
            guiTexture.enabled = true;
        }
    }
}

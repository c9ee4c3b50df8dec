/*
 * A button that restores normal time, shows a loading screen and loads the FirstScreen scene when
 * clicked. While the end screen is up, it becomes visible and, unless changePos is set, moves to a
 * position scaled by the screen multipliers.
 */
using UnityEngine;

public class MainMenuButton : MonoBehaviour {

    public bool changePos;
    public GUITexture loadingScreen;
    public GUIText loadingText;
    
    void OnMouseDown()
    {
        AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.BUTTONCLICK);
        Time.timeScale = 1;
        loadingScreen.enabled = true;
        loadingText.enabled = true;
        loadingText.text = ConstantStrings.Loading_Text;
        Application.LoadLevel("FirstScreen");
    }

	void Update () {
		
        if(AnimationPlaying.displayEndScreen)
        {
            guiTexture.enabled = true;
            if (!changePos)
            {
                guiTexture.pixelInset = new Rect(AnimationPlaying.wmult * 270, AnimationPlaying.hmult * -11, 80 * AnimationPlaying.wmult, 80 * AnimationPlaying.hmult);
            }
        }
	}
}

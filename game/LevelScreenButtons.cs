/*
 * Small screen-button behaviours that react to clicks and to static flags on AnimationPlaying,
 * KeysManager and Constant_Init. The pause overlays show their GUI texture or text while
 * AnimationPlaying.pause is set, and ResumeButton clears that flag and sets Time.timeScale back to
 * 1. RetryButton shows a loading overlay and loads one of four slope levels at random. Tutorial
 * toggles showThisAgain and shows the matching checkbox texture. The two btn_ classes write a
 * status code into KeysManager when a click is released.
 */
using System;
using UnityEngine;

public class PauseScreen :MonoBehaviour{
	void Update () {
		if (AnimationPlaying.pause){
			guiTexture.enabled=true;
		}else if (!AnimationPlaying.pause
		&& Constant_Init.gameState!=2){
			guiTexture.enabled=false;
		}
	}
}
public class PauseScreenText :MonoBehaviour{
	void Start () {
	}
	void Update () {
		if (AnimationPlaying.pause){
			guiText.enabled=true;
		}else if (!AnimationPlaying.pause){
			guiText.enabled=false;
		}
	}
}
public class ResumeButton : MonoBehaviour {
	void OnMouseDown () {
		AnimationPlaying.pause=false;
		Time.timeScale=1f;
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.BUTTONCLICK);
	}
}

public class RetryButton : MonoBehaviour {
	int x=370;
	int y=-5;
	int rand;
	public GUITexture loadingScreen;
	public GUIText loadingText;
	void OnMouseDown () {
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.BUTTONCLICK);
		loadingScreen.enabled=true;
		loadingText.enabled=true;
		loadingText.text=ConstantStrings.Loading_Text;
		// The integer overload of Random.Range excludes its upper bound, so rand is 0 to 3 and
		// each branch below can be chosen.
		rand=UnityEngine.Random.Range(0, 4);
		if(rand==0){
			Application.LoadLevel("slope_level_Rough 2");
		} else if (rand==1){
			Application.LoadLevel("slope_level_2");
		} else if (rand==2){
			Application.LoadLevel("slope_level_4");
		} else if (rand==3){
			Application.LoadLevel("slope_level_6");
		}
	}
	void Update () {
		if (AnimationPlaying.displayEndScreen==true){
			guiTexture.enabled=true;
			// The inset scales with the screen multipliers; for example, with wmult 2 and hmult 1
			// the rect is x 760, y -11, width 160, height 80.
			guiTexture.pixelInset=new Rect(380*AnimationPlaying.wmult, -11*AnimationPlaying.hmult, 80*AnimationPlaying.wmult, 80*AnimationPlaying.hmult);
		}
	}
}

public class Tutorial : MonoBehaviour {
	public Texture2D check;
	public Texture2D uncheck;
	void OnMouseDown () {
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.BUTTONCLICK);
		if(AnimationPlaying.showThisAgain==true){
			AnimationPlaying.showThisAgain=false;
		}else if (AnimationPlaying.showThisAgain==false){
			AnimationPlaying.showThisAgain=true;
		}

	}
	void Update () {
		if(AnimationPlaying.showThisAgain==true){
			guiTexture.texture=check;
		} else {
			guiTexture.texture=uncheck;
		}
	}
}

public class btn_GameBuy : MonoBehaviour {
	/// <summary>
	/// OnMouseUpAsButton fires only when the mouse is released over the same collider it was
	/// pressed on.
	/// </summary>
	void OnMouseUpAsButton() {
		KeysManager.status = 4;
	}
}

public class btn_GameContinue : MonoBehaviour {
	void OnMouseUpAsButton() {
		KeysManager.status = 2;
	}
}

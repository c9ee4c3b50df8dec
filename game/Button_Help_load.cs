/*
 * Help button that glows and plays the click sound while pressed, then on release restores its
 * texture, shows the loading screen and text, and loads the Help scene.
 */
using UnityEngine;

public class Button_Help_load : MonoBehaviour {
	private Texture2D textureNormal;
	public Texture2D textureGlow;
	public GUITexture loadingScreen;
	public GUIText loadingText;
	
	public void Start () {
		textureNormal = (Texture2D)guiTexture.texture;
	}
	
	public void OnMouseDown () {
		guiTexture.texture = textureGlow;
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.BUTTONCLICK);
	}

	public void OnMouseUp () {
		guiTexture.texture = textureNormal;
		loadingScreen.enabled = true;
		loadingText.text = ConstantStrings.Loading_Text;
		Application.LoadLevel("Help");
		}
	
}

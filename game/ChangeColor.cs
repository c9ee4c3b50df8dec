/*
 * Cycles the player's bike and rider through a set of textures each time this object is clicked.
 * The chosen index lives in a static counter, which other scripts such as ChangePlayerColor read.
 * OnMouseDown runs as a coroutine: it blocks further clicks, plays the change sound, waits,
 * applies the current index to the rider and bike renderers, then advances and wraps the index and
 * unblocks after a second wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChangeColor : MonoBehaviour
{
	public Texture2D[] PlayerCarColor_L;
	public Texture2D[] CharacterColor;
	public Renderer PlayerBikeRenderer;
	public Renderer PlayerBikeRenderer_tyre1;
	public Renderer PlayerBikeRenderer_tyre2;
	public Renderer characterRenderer1;
	public Renderer characterRenderer2;
	[System.NonSerialized]
	public static int counter_of_PlayerTexture;
	public bool TextureChangeFlag = false;
	[System.NonSerialized]
	public static bool changeBike = false;
	[System.NonSerialized]
	public static bool changeBikeColor = false;

	// Use this for initialization
	public void Start()
	{
		changeBike = false;
		change_bike = true;
		changeBikeColor = false;
	}
	[System.NonSerialized]
	public static bool change_bike = true;

	public IEnumerator OnMouseDown()
	{
		// changeBikeColor is set true below and only Start clears it in this class, so this branch
		// passes once per Start unless other code resets the static flag.
		if (change_bike == true && changeBikeColor == false)
		{
			
			// Clearing change_bike at once makes clicks during the two waits (1.1 seconds in
			// total) fail the check above.
			change_bike = false;
			changeBikeColor = true;
			AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.CHANGEBIKE);
			yield return new WaitForSeconds(0.5f);
			characterRenderer1.material.mainTexture = CharacterColor [counter_of_PlayerTexture];
			characterRenderer2.material.mainTexture = CharacterColor [counter_of_PlayerTexture];

			PlayerBikeRenderer.material.mainTexture = PlayerCarColor_L [counter_of_PlayerTexture];
			PlayerBikeRenderer_tyre1.material.mainTexture = PlayerCarColor_L [counter_of_PlayerTexture];
			PlayerBikeRenderer_tyre2.material.mainTexture = PlayerCarColor_L [counter_of_PlayerTexture];
			counter_of_PlayerTexture++;
			AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.CHANGEBIKE);
			// Example: with the counter at 4, index 4 is applied, the counter becomes 5, and it
			// wraps back to 0 here.
			if (counter_of_PlayerTexture > 4)
				counter_of_PlayerTexture = 0;
			yield return new WaitForSeconds(0.6f);
			change_bike = true;

		}
	
	}


}

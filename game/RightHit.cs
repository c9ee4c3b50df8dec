/*
 * Punch button on a GUITexture. Update hides it during game over or pause, picks its texture from
 * the shared AnimationPlaying flags, and turns a touch that begins on it into a half-second punch
 * by setting hitRight and hitLeft; mouse presses do the same through OnMouseDown. Flashing,
 * started by PunchHit while an enemy is in range, pulses playButton's inset until endFlash is set,
 * and the flashing flag tells callers a copy is already running. Start must run before Flashing,
 * which uses the position and size recorded there.
 */
using UnityEngine;
using System.Collections;

public class RightHit : MonoBehaviour {
	
	public Texture2D fadeGlow, fadeOut, fadeIn;
	private Texture2D textureNormal;
	public GUITexture playButton;
	public bool endFlash;
	public bool flashing;
	public PunchHit punchHitScriptL;
	public PunchHit punchHitScriptR;

	private float ConstantPercentage = 10;
	private float height, width, ActualHeight, ActualWidth, ValueOfX, ValueOfY;

	static public object TimeScaleBackUp;

	public void Start()
	{
		textureNormal = (Texture2D)guiTexture.texture;

		ValueOfX = playButton.transform.guiTexture.pixelInset.x;
		ValueOfY = playButton.transform.guiTexture.pixelInset.y;
		ActualHeight = playButton.transform.guiTexture.pixelInset.height;
		ActualWidth = playButton.transform.guiTexture.pixelInset.width;

		// The pulse step is 10 percent of the size: a 200-wide button gives width 20, so Flashing
		// aims x at ValueOfX + 10 to keep the shrinking button centred.
		height = ((playButton.transform.guiTexture.pixelInset.height) * ConstantPercentage/100);
		width = ((playButton.transform.guiTexture.pixelInset.width) * ConstantPercentage/100);
	}


	public IEnumerator Flashing()
	{
		flashing = true;
		while(endFlash == false)
		{
			Rect inset = playButton.transform.guiTexture.pixelInset;
			inset.x = Mathf.Lerp(inset.x, (ValueOfX + width/2), 10 * Time.deltaTime);
			inset.y = Mathf.Lerp(inset.y, (ValueOfY + height/2), 10 * Time.deltaTime);
			// Lerp moves only part of the way: with deltaTime 0.02, t is 0.2, so a 200-wide button
			// loses 0.2*20 = 4 pixels in this half, and the half below pulls it back toward the
			// recorded size.
			inset.height = Mathf.Lerp(inset.height, (inset.height -  height), 10 * Time.deltaTime);
			inset.width = Mathf.Lerp(inset.width, (inset.width -  width), 10 * Time.deltaTime);
			playButton.transform.guiTexture.pixelInset = inset;
			yield return new WaitForSeconds(.1f);
			inset = playButton.transform.guiTexture.pixelInset;
			inset.x = Mathf.Lerp(inset.x, ValueOfX, 10 * Time.deltaTime);
			inset.y = Mathf.Lerp(inset.y, ValueOfY, 10 * Time.deltaTime);
			inset.height = Mathf.Lerp(inset.height, ActualHeight, 10 * Time.deltaTime);
			inset.width = Mathf.Lerp(inset.width, ActualWidth, 10 * Time.deltaTime);
			playButton.transform.guiTexture.pixelInset = inset;
			yield return new WaitForSeconds(.1f);
		}
		flashing = false;
	}

	public IEnumerator OnMouseDown()
	{
		if(AnimationPlaying.enable_hit == true)
		{
			AnimationPlaying.hitRight = true;
			AnimationPlaying.hitLeft  = true;
			
			// Holds both punch flags for half a second, the window in which Update can show the
			// glow.
			yield return new WaitForSeconds(0.5f);
			AnimationPlaying.hitRight = false;
			AnimationPlaying.hitLeft  = false;
		}
	}
	
	/// <summary>
	/// The same half-second reset as OnMouseDown, started from Update for touch presses.
	/// </summary>
	public IEnumerator wait()
	{
		yield return new WaitForSeconds(0.5f);

		AnimationPlaying.hitRight = false;
		AnimationPlaying.hitLeft  = false;
	}

	public void Update() 
	{

		if(AnimationPlaying.gameOver == true || AnimationPlaying.pause == true)
		{
			guiTexture.enabled = false;
		}
		else if(AnimationPlaying.gameOver == false && AnimationPlaying.pause == false)
		{
			guiTexture.enabled = true;
		}

		// The glow and sound need a punch in progress and an enemy on at least one side. The sound
		// plays once, on the frame the glow comes on.
		if( (AnimationPlaying.hitRight == true && AnimationPlaying.hitLeft == true && punchHitScriptR.hit_enemyRight == true) || (AnimationPlaying.hitRight == true && AnimationPlaying.hitLeft == true && punchHitScriptL.hit_enemyLeft == true))
		{
			if(guiTexture.texture != fadeGlow)
				AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.BUTTONCLICK);
			guiTexture.texture = fadeGlow;
		}
		else if(AnimationPlaying.enable_hit == true && AnimationPlaying.hitRight == false && AnimationPlaying.hitLeft == false)
		{
			// With punching allowed and no punch under way the button shows fadeOut; fadeIn marks
			// punching as disabled.
			guiTexture.texture = fadeOut;
		}
		else if(AnimationPlaying.enable_hit == false)
		{
			guiTexture.texture = fadeIn;
		}
		
		int touchCount = Input.touchCount;
		if (touchCount > 0)
		  {
		    for (int i = 0; i < Input.touchCount; i++)
		    {    
		      Touch touch = Input.GetTouch(i); 
		      // Only touches in their Began phase count, so a finger held on the button triggers
		      // one punch.
		      if (guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began && AnimationPlaying.enable_hit == true)
		      {
				AnimationPlaying.hitRight = true;
				AnimationPlaying.hitLeft  = true;
				StartCoroutine(wait());
		      }
		    }		
		  }
		  
	}
}

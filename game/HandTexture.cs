/*
 * When hits are enabled, a click sets both hit flags on AnimationPlaying and clears them one
 * second later.
 */
using UnityEngine;
using System.Collections;

public class HandTexture : MonoBehaviour {

	void OnMouseDown()
	{
		if(AnimationPlaying.enable_hit)
		{
			AnimationPlaying.hitRight = true;
			AnimationPlaying.hitLeft =true;
			StartCoroutine(wait());

		}
		
	}
	
	
	IEnumerator wait()
	{
		
		yield return new WaitForSeconds(1);
		AnimationPlaying.hitRight = false;
		AnimationPlaying.hitLeft =false;
	

	}
}

using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Crash1 : MonoBehaviour
{
	public bool fall = false;
	public bool isTouching = false;

	public IEnumerator OnTriggerStay(Collider hit)
	{
		if (hit.gameObject.tag.Equals("Base") && isTouching == false)
		{
			isTouching = true;
			yield return new WaitForSeconds(1);
			if(isTouching)
			{
				fall = true;
				// Unlike Crash, a confirmed crash here ends the game globally and plays the
				// player-fall sound.
				AnimationPlaying.gameOver = true;
				AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.PLAYERFALL);
			}
		}
	}
	public void OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag.Equals("Base"))
		{
			isTouching = false;
			fall = false;
		}
	}
}

/*
 * Once AnimationPlaying.gameOver is set, this object reveals its GUI texture after four seconds,
 * and clicking it loads scene index 0.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class Restart : MonoBehaviour {
	void Start () {
	}
	void Update () {
		if(AnimationPlaying.gameOver==true){
			StartCoroutine(end());
		}
	}
	IEnumerator end(){
		yield return new WaitForSeconds(4f);
		guiTexture.enabled=true;
	}

	void OnMouseDown(){
			Application.LoadLevel(0);
	}
}

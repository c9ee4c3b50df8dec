/*
 * Clicking this object's collider sets the shared static flag AnimationPlaying.hitLeft to true.
 */
using UnityEngine;

public class LeftHit : MonoBehaviour {
	void Start () {
		
	}
	void OnMouseDown () {
			AnimationPlaying.hitLeft=true;
	}
	void Update () {
	
	}
}

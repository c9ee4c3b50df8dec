/*
 * Ends the run when this object collides with an object tagged SideWalls, and keeps it upright
 * while play goes on. Setting the static gotHit and AnimationPlaying.gameOver lets other scripts
 * see the crash; after that, or once crash1Script.fall is set, LateUpdate reactivates root and its
 * children every frame.
 */
using UnityEngine;
using System.Collections;

public class HitWalls : MonoBehaviour {
	static public bool gotHit;

	public Transform bike;
	public Transform bike2;
	public Transform root;
	
	public Crash1 crash1Script;
	public bool flag = false;


	// Use this for initialization
	public void Start () {
		gotHit = false;
	}

	
	public IEnumerator OnCollisionEnter(Collision hit) {
		//Checking to see if the player has already crashed or not
		if((gotHit == false) && (flag == false))
		{
			if (hit.gameObject.tag == "SideWalls") {
				flag = true;
				HitWalls.gotHit = true;
				AnimationPlaying.gameOver = true;
				AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.PLAYERFALL);
				yield return new WaitForSeconds(3);
				flag = false;
			}
		}
	}
	
	// Update is called once per frame
	public void Update () {
		if(AnimationPlaying.gameOver == false)
		{
			// Tilts from 10 to 345 degrees are eased back to z = 0 at rate deltaTime*10; leans
			// under 10 degrees one way or 15 the other are left alone.
			if(transform.eulerAngles.z > 10)
			{
				if(transform.eulerAngles.z < 345)
				{
					transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 0), Time.deltaTime * 10);
				}
			}
		}
	}

	public void LateUpdate(){
		if(gotHit == true || crash1Script.fall == true)
		{
			root.gameObject.SetActiveRecursively(true);
		}
	}
}

/*
 * Spins this bike model every frame. When ChangeColor.changeBikeColor is raised, it drops the bike
 * 0.2 units, waits a quarter second, raises it back, and waits another quarter second.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class RotateBike : MonoBehaviour {
	public bool diffCar;
	bool goDown;
	bool goUp;
	void Start () {
	
	}
	void Update () {
		// goDown and goUp are set while a bob is running, so the shared flag cannot start a second
		// one; diffCar is public and can also trigger a bob.
		if(ChangeColor.changeBikeColor==true && goDown==false && goUp==false){
			diffCar=true;
		} 
		if(diffCar==true){
			diffCar=false;
			goDown=true;
			StartCoroutine(differentCar());
		} 
		transform.Rotate(transform.up*(Time.deltaTime+1));
	}
	IEnumerator differentCar(){
		if (goDown==true){
			transform.position=new Vector3(transform.position.x, transform.position.y-0.2f, transform.position.z);
		}
		yield return new WaitForSeconds(0.25f);
		goDown=false;
		goUp=true;
		if (goUp==true){
			transform.position=new Vector3(transform.position.x, transform.position.y+0.2f, transform.position.z);
		}
		yield return new WaitForSeconds(0.25f);
		goUp=false;
		// The flag is cleared only after the rise, so Update cannot start another bob partway
		// through.
		ChangeColor.changeBikeColor=false;
	}
}

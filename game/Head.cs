/*
 * Reacts to trigger contacts by testing the linked car controller's got_hit flag and whether the
 * other collider is tagged Ground.
 */
using UnityEngine;

public class Head : MonoBehaviour {
	public Transform trans;
	public CarController carControllerScript;
	void Start () {
		
	}
	void OnTriggerEnter(Collider hit){
		if(!carControllerScript.got_hit
		   && hit.gameObject.tag=="Ground"){
		
		}
	}
}

/*
 * Creates the ad object once per run; the static flag stops later loads of the scene from making
 * another.
 */
using UnityEngine;

public class InstantiateAd : MonoBehaviour {

	public Transform Ad_Mob;
	
	static public bool	Ad_exist_flag = false;
	static public bool 	AdFlag		= false;
	
	// Use this for initialization
	public void Start () {
		if(Ad_exist_flag == false)
		{
			Ad_exist_flag = true;
			
			Instantiate(Ad_Mob, Vector3.zero, Quaternion.identity);
		}
	}
}

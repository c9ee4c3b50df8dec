/*
 * A click on the object picks a random int from 1 to 4 into rand, but only while
 * selectingStartGateway is set.
 */
using UnityEngine;

public class PlayButtonMission : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	public int rand;
	 public bool selectingStartGateway;
	public int set;
	void OnMouseDown () {

		if(selectingStartGateway)
		{
			rand=Random.Range(1,5);
		}
		else if(!selectingStartGateway)
		{
		}
	} 
	
	
}

using UnityEngine;

public class PlayButtonMission : MonoBehaviour {
	#region Start
	// Use this for initialization
	void Start () {
	
	}
	#endregion

	#region Update
	public int rand;
	 public bool selectingStartGateway;
	public int set;
	#endregion
	#region OnMouseDown
	void OnMouseDown () {

		if(selectingStartGateway)
		{
			rand=Random.Range(1,5);
		}
		else if(!selectingStartGateway)
		{
		}
	} 
	#endregion 
	
	
}

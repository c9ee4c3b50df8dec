using UnityEngine;

public class Monitor : MonoBehaviour
{
	/// <summary>
	/// Never assigned here; stays null until other code fills it.
	/// </summary>
	public static int[] scores_to_unlock_lockedWepons_arry;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

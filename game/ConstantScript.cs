/*
 * Holds integer sound identifiers that callers such as ChangeColor pass to
 * AudioControllingScript.ControllingAudio to choose a clip. Its Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class ConstantScript : MonoBehaviour
{
	[System.NonSerialized]
	public const int HIT = 1;
	[System.NonSerialized]
	public const int ENEMYFALL = 2;
	[System.NonSerialized]
	public const int PLAYERFALL = 3;
	[System.NonSerialized]
	public const int BUTTONCLICK = 4;
	[System.NonSerialized]
	public const int BIKESTART = 5;
	[System.NonSerialized]
	public const int CHANGEBIKE = 6;
	

	// Use this for initialization
	public void Start()
	{
		
	}
	
	// Update is called once per frame
	public void Update()
	{
		
	}
}

/*
 * Fills AnimationPlaying's weapon slots from saved unlocks; each unlocked weapon goes into the
 * next free entry and raises setingRandom_No by one.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {

	public GameObject[] RightWeapon;
	public GameObject[] LeftWeapon;
	public string[] weponsName;
	public AnimationPlaying animationPlayingScript;
	static public int[] weponArray = new int[] {1,1,0,0,0,0};
	
	public int counter = 0;
	
	public void Start () {
		for(int i = 1; i<5; i++)
		{
			 // Keys Weapon-1 to Weapon-4 land in slots 2 to 5; a missing key reads as 0, meaning
			 // locked.
			 weponArray[i+1] = PlayerPrefs.GetInt("Weapon-"+i,0);
		}
		
		for(int j=2; j<6; j++)
		{
			if(weponArray[j] == 1)
			{
				animationPlayingScript.RightWeapons[counter] = RightWeapon[j];
				animationPlayingScript.LeftWeapons[counter]  = LeftWeapon[j];
				counter++;
				animationPlayingScript.setingRandom_No = animationPlayingScript.setingRandom_No + 1;
			}
		}
	}
}

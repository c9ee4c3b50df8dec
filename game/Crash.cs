/*
 * Sets fall once a PlayerBase-tagged collider has stayed in this trigger for a full second, and
 * clears both flags when it leaves.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Crash : MonoBehaviour
{
	public bool fall = false;
	public bool isTouching = false;
	
	
	public IEnumerator OnTriggerStay(Collider hit)
	{
		if (hit.gameObject.tag.Equals("PlayerBase"))
		{
			isTouching = true;
			// Every physics step of contact starts another one-second wait.
			yield return new WaitForSeconds(1f);
			if (isTouching)
				fall = true;
		}
	}
	
	
	public void OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag.Equals("PlayerBase"))
		{
			isTouching = false;
			fall = false;
		}
	}
}

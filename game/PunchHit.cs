using UnityEngine;

public class PunchHit : MonoBehaviour {

	public bool hit_enemyLeft  	= false;
	public bool hit_enemyRight 	= false;
	public string enemy_Name;
	public RightHit rightHitScript;

	/// <summary>
	/// Runs every physics step while an enemy side is in the trigger; Flashing is started only
	/// when no copy of it is running.
	/// </summary>
	public void OnTriggerStay(Collider hit){
		if(hit.gameObject.tag == "EnemyLeftSide"){
			hit_enemyLeft 		= true;
			enemy_Name			= hit.gameObject.name;
			
			if(rightHitScript.flashing == false)
				StartCoroutine(rightHitScript.Flashing());
			rightHitScript.endFlash = false;
			
		}
		
		else if(hit.gameObject.tag == "EnemyRightSide"){
			print("incoming");
			hit_enemyRight 		= true;
			enemy_Name			= hit.gameObject.name;
		
			if(rightHitScript.flashing == false)
				StartCoroutine(rightHitScript.Flashing());
			rightHitScript.endFlash = false;
		}
	}

	/// <summary>
	/// Leaving either side stops every Flashing loop, even if the other side is still occupied.
	/// </summary>
	public void OnTriggerExit(Collider hit){
		if(hit.gameObject.tag == "EnemyLeftSide"){
			hit_enemyLeft 		= false;
			rightHitScript.endFlash = true;
		}
		
		else if(hit.gameObject.tag == "EnemyRightSide"){
			hit_enemyRight 		= false;
			rightHitScript.endFlash = true;
		}
	}
}

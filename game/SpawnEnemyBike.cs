/*
 * Puts an enemy bike back on the route ahead of the player when it falls behind, when it hits
 * walls, or during a rewind, and reports its range to its CarController. Progress values are kept
 * in Constant_Init: playerDistanceCrossed for the player, and cPlayerDistanceCrossed indexed by
 * carIndex for each enemy. Each reset restores maxSpeed to 40 and clears got_hit. It reactivates
 * bike, hides bike2 and root, and sets both tracker distances and the shared progress to the
 * player's distance plus 300. The enemy is then placed at that route point, faces the point 5
 * further on, and is lifted one unit.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class SpawnEnemyBike : MonoBehaviour {
	public AnimationController enemyAnim;
	public AnimationPlaying animationPlayingScript;
	public CarController carControllerScript;
	public WaypointProgressTracker trackProgressScript;
	public Transform bike;
	public Transform bike2;
	public Transform root;
	public Transform player;
	public int respawnDistance_constant=100;
	public bool dontHit;
	public Transform target;
	/// <summary>
	/// This value is added to the player's progress; with the player at 500 and this at 100, an
	/// enemy at 600 or more counts as far.
	/// </summary>
	public float enemyFarPos = 100; //Hier kann man auch einstellen ab wann der Gegner als "weit" gelten soll

	/// <summary>
	/// Index into Constant_Init.cPlayerDistanceCrossed for this enemy; it must be within that
	/// array's bounds.
	/// </summary>
	public int carIndex;
	void FixedUpdate () { 
		// The two conditions cover every ordered value, so each physics step sets exactly one of
		// far or near, and enemyIsBehind is cleared in both cases.
		if (Constant_Init.cPlayerDistanceCrossed[carIndex] < Constant_Init.playerDistanceCrossed + enemyFarPos) {
			carControllerScript.enemyIsFar = false;
			carControllerScript.enemyIsNear = true;
			carControllerScript.enemyIsBehind = false;
		} else if (Constant_Init.cPlayerDistanceCrossed[carIndex] >= Constant_Init.playerDistanceCrossed + enemyFarPos) {
			carControllerScript.enemyIsFar = true;
			carControllerScript.enemyIsNear = false;
			carControllerScript.enemyIsBehind = false;
		}

		// Clearing enemy_hitWalls first keeps the delayed wait coroutine from being started again
		// on the next step.
		if(enemyAnim.enemy_hitWalls==true
		   && HitWalls.gotHit==false
		   && AnimationPlaying.gameOver==false){
			enemyAnim.enemy_hitWalls=false;
			StartCoroutine(wait());
		}else if (Constant_Init.playerDistanceCrossed>(Constant_Init.cPlayerDistanceCrossed[carIndex]+100)){
			trackProgressScript.stopMoving=true;
			carControllerScript.maxSpeed=40;
			carControllerScript.got_hit=false;
			// Root takes the bike's pose before the active objects are switched back to the bike
			// alone.
			root.transform.position=bike.transform.position;
			root.transform.rotation=bike.transform.rotation;
			transform.localEulerAngles=new Vector3(0, transform.position.y, 0);
			bike.gameObject.SetActiveRecursively(true);
			bike2.gameObject.SetActiveRecursively(false);
			root.gameObject.SetActiveRecursively(false);
			// The tracker, the shared array and the transform all receive the same plus-300
			// distance, so they agree on where the enemy is.
			trackProgressScript.progressDistance=(Constant_Init.playerDistanceCrossed+300);
			trackProgressScript.playerProgDist2=(Constant_Init.playerDistanceCrossed+300);
			Constant_Init.cPlayerDistanceCrossed[carIndex]=(Constant_Init.playerDistanceCrossed+300);
			transform.position=trackProgressScript.circuit.GetRoutePoint(Constant_Init.playerDistanceCrossed+300).position;
			target.position = trackProgressScript.circuit.GetRoutePoint(Constant_Init.playerDistanceCrossed+305).position;
			// LookAt runs before the one-unit lift, so the lift does not tilt the heading towards
			// the point 5 further along the route.
			transform.LookAt(target);
			transform.position+=Vector3.up;
			enemyAnim.enemy_gotHit=false;
			enemyAnim.animation.enabled=true;
			// The tracker stays stopped until resumeTracking releases it.
			StartCoroutine(resumeTracking());
		}
		// This check does not depend on the branches above, so a reset can run twice in the same
		// step. It fires while rewind is set and either the player is touching or the enemy has
		// hit walls, and it copies the player's rotation before overriding the Euler angles.
		if((AnimationPlaying.isTouching == true && AnimationPlaying.rewind == true) || (AnimationPlaying.rewind == true && enemyAnim.enemy_hitWalls == true)){
			enemyAnim.enemy_gotHit=false;
			enemyAnim.animation.enabled=true;
			carControllerScript.maxSpeed=40;
			carControllerScript.got_hit=false;
			root.transform.position=bike.transform.position;
			root.transform.rotation=bike.transform.rotation;
			transform.rotation=player.transform.rotation;
			transform.localEulerAngles=new Vector3(0, transform.position.y, 0);
			bike.gameObject.SetActiveRecursively(true);
			bike2.gameObject.SetActiveRecursively(false);
			root.gameObject.SetActiveRecursively(false);
			trackProgressScript.progressDistance=(Constant_Init.playerDistanceCrossed+300);
			trackProgressScript.playerProgDist2=(Constant_Init.playerDistanceCrossed+300);
			Constant_Init.cPlayerDistanceCrossed[carIndex]=(Constant_Init.playerDistanceCrossed+300);
			transform.position=trackProgressScript.circuit.GetRoutePoint(Constant_Init.playerDistanceCrossed+300).position;
			target.position = trackProgressScript.circuit.GetRoutePoint(Constant_Init.playerDistanceCrossed+305).position;
			transform.LookAt(target);
			animationPlayingScript.straight=true;
			transform.position+=Vector3.up;
			print("rewind");
		} else{
			// Any step without the rewind condition clears the score-reduction flag.
			animationPlayingScript.reduceScore=false;
		}

	}
	/// <summary>
	/// This is the shared tail of the distance and wall resets. If another reset happens within 1.2
	/// seconds, the earlier coroutine still sets stopMoving to false when its own timer ends.
	/// </summary>
	IEnumerator resumeTracking()
	{
		yield return new WaitForSeconds(1.2f);
		animationPlayingScript.straight=true;
		trackProgressScript.stopMoving=false;
	}
	
	/// <summary>
	/// It is the same reposition as the distance case, delayed one second, and it then hands over
	/// to resumeTracking.
	/// </summary>
	IEnumerator wait()
	{
		// Unlike the distance case, this path does not set stopMoving to true and does not clear
		// enemy_gotHit.
		yield return new WaitForSeconds(1);
		enemyAnim.animation.enabled=true;
		carControllerScript.maxSpeed=40;
		carControllerScript.got_hit=false;
		root.transform.position=bike.transform.position;
		root.transform.rotation=bike.transform.rotation;
		transform.rotation=player.transform.rotation;
		transform.localEulerAngles=new Vector3(0, transform.position.y, 0);
		bike.gameObject.SetActiveRecursively(true);
		bike2.gameObject.SetActiveRecursively(false);
		root.gameObject.SetActiveRecursively(false);
		trackProgressScript.progressDistance=(Constant_Init.playerDistanceCrossed+300);
		trackProgressScript.playerProgDist2=(Constant_Init.playerDistanceCrossed+300);
		Constant_Init.cPlayerDistanceCrossed[carIndex]=(Constant_Init.playerDistanceCrossed+300);
		transform.position=trackProgressScript.circuit.GetRoutePoint(Constant_Init.playerDistanceCrossed+300).position;
		target.position = trackProgressScript.circuit.GetRoutePoint(Constant_Init.playerDistanceCrossed+305).position;
		transform.LookAt(target);
		animationPlayingScript.straight=true;
		transform.position+=Vector3.up;
		StartCoroutine(resumeTracking());
	}
}

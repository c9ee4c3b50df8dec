/*
 * Drives a model's idle, main and steering-lean animations from the game state and a steer value
 * set from elsewhere. Start layers two additive lean clips above the base loop. Update switches
 * the base clip when play starts or the player finishes. Otherwise it eases a lean amount toward
 * the steer input and feeds it into the lean clips' normalized time.
 */
using UnityEngine;




[System.Serializable]
public class AnimationController : MonoBehaviour {

	private AnimationState leanLeft;
	private AnimationState leanRight;
	
    public float inputSteer;
	public Vector3 tempPos;
	
	private	bool gameStarted;
	private	bool gameEnd;
	public	bool playerDone;
	public bool enemy_gotHit;
	public bool enemy_hitWalls;
	public Crash crashScript;
    public virtual void Start () {
		leanLeft = this.animation["LEFT"]; 
	    leanRight = this.animation["RIGHT"]; 
	    
	    leanLeft.layer = 10; 
	    leanRight.layer = 10; 
	    
		leanLeft.blendMode = AnimationBlendMode.Additive;
		leanRight.blendMode = AnimationBlendMode.Additive;
	    
	    leanLeft.wrapMode = WrapMode.ClampForever;
	    leanRight.wrapMode = WrapMode.ClampForever;
	    
	    leanRight.enabled = true; 
		leanLeft.enabled = true; 
	    leanRight.weight = 1.0f; 
		leanLeft.weight = 1.0f; 
		
		this.animation["Take 001"].wrapMode = WrapMode.Loop;
		this.animation.Play("Take 001");
	
		this.animation["STANDING"].wrapMode = WrapMode.Loop;
	   	// This plays after Take 001 in the same layer and replaces it, so the model stands until
	   	// the game begins.
	   	this.animation.Play("STANDING");
    }

    
    public virtual void Update () {

    	if(gameStarted != true && Constant_Init.gameState == gameState.IN_GAME){
    		gameStarted = true;
    		this.animation.Play("Take 001");
    	}
		
    	if(gameEnd != true && playerDone == true){
    		print("LOL..");
    		gameEnd = true;
    		this.animation.Play("STANDING");
    	}
    	else{
	        // Inputs within ±0.05 count as centred. For example, a steer of 0.4 eases toward 0.7,
	        // and on release the lean returns four times faster.
	        if(inputSteer >= 0.05f || inputSteer <= -0.05f){
	        	tempPos = Vector3.Lerp(tempPos, new Vector3(inputSteer*1.75f,0,0), 	Time.deltaTime * 5);
	       		}
	        
	        else
	        	tempPos = Vector3.Lerp(tempPos, new Vector3(0,0,0), 	Time.deltaTime * 20);
	        	
	        leanRight.normalizedTime = tempPos.x;
	        leanLeft.normalizedTime = -tempPos.x;
		}		
    }
    public virtual void Main () {}
}

/*
 * Drives the rider's animations on the bike during a round: the lean that follows device tilt, a
 * random attack when an enemy is within reach on either side, and the start and end of the round.
 * Start sets up the additive lean layers, resets the shared static flags and moves
 * Constant_Init.gameState to IN_GAME after a delay. FixedUpdate then reads the hitRight/hitLeft
 * requests, the PunchHit contact flags and animComplete, and starts one attack coroutine at a
 * time. A landed attack calls makeEnemyFall, which for a known enemy name flags the matching
 * AnimationController and runs rideAnimation to count the hit. A missed attack waits briefly and
 * returns to the ride clip itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AnimationPlaying : MonoBehaviour
{
    /// <summary>
    /// Lean clips are driven by setting normalizedTime on every fixed step, not by normal playback.
    /// </summary>
    private AnimationState leanLeft;
    private AnimationState leanRight;
    public float inputSteer;
    public Vector3 tempPos;
    /// <summary>
    /// Makes sure the ride clip is started only the first time the state reaches IN_GAME.
    /// </summary>
    private bool gameStarted;
    /// <summary>
    /// Set once the end coroutine has started, so endGame runs only once per ending. A respawn
    /// clears it.
    /// </summary>
    public bool gameEnd;
    public bool playerDone = false;
    public string enemyNames;
    public AnimationController animationControllerScript1 = null;
    public AnimationController animationControllerScript2 = null;
    public AnimationController animationControllerScript3 = null;
    public AnimationController animationControllerScript4 = null;
    public Transform[] enemy;
    public PunchHit punchHitScriptLeft = null;
    public PunchHit punchHitScriptRight = null;
    public Crash1 crash1Script = null;
    public AKLabel label11;
    public Transform timePopUpLabel;
    public float fontSize = 12;
    public static bool showLabel;
    public static bool displayEndScreen;
    public bool respawnPlayer;
    public static bool gameOver;
    public static bool timeEnd;
    public static bool restartTime;
    public static bool pause;
    public static bool stopAnim;
    public static float LRValue;
    public static bool hitRight;
    public static bool hitLeft;
    public static int score;
    public static int hit;
    public static bool enable_hit = false;
    int rand;
    public bool straight;
    /// <summary>
    /// True while an attack is in progress, which blocks a new attack. It is cleared by an attack's
    /// miss branch or by rideAnimation.
    /// </summary>
    public bool animComplete;
    public Transform Player;
    public bool addForce;
    public float playerSpeed;
    public GameObject[] RightWeapons;
    public GameObject[] LeftWeapons;
    /// <summary>
    /// Exclusive upper bound for Random.Range(1, n). The default 3 gives only 1 or 2 (kick or
    /// punch), while 7 reaches the weapon attacks 3 to 6, which need four entries in each weapon
    /// array.
    /// </summary>
    public int setingRandom_No = 3;
    public static bool showThisAgain = true;
    public static bool arrowFlag = true;
    public static bool blink;
    /// <summary>
    /// Index of the weapon shown for the current stick attack. It is read again when the attack
    /// ends, to hide that weapon.
    /// </summary>
    int no;
    public bool slowSpeed;
    public static bool fov;
    public static float hmult;
    public static float wmult;
    public GUITexture helpTexture;
    int adFlag = 0;
    public static bool rewind;
    public static bool isTouching;
    public bool reduceScore;

    void Awake()
    {
       Application.targetFrameRate = 60;
       // Screen-space sizes are laid out for 960 x 640 and scaled by these.
       wmult = Screen.width / 960f;
       hmult = Screen.height / 640f;
    }

    IEnumerator Start()
    {
        AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.BIKESTART);
        // The lean states must be fetched here, because FixedUpdate writes their normalizedTime.
        leanLeft = animation["LEFT"];
        leanRight = animation["RIGHT"];

        leanLeft.layer = 10;
        leanRight.layer = 10;

        leanLeft.blendMode = AnimationBlendMode.Additive;
        leanRight.blendMode = AnimationBlendMode.Additive;

        // With ClampForever and a weight of 1, each lean pose holds at whatever normalizedTime is
        // set instead of finishing and stopping.
        leanLeft.wrapMode = WrapMode.ClampForever;
        leanRight.wrapMode = WrapMode.ClampForever;

        leanRight.enabled = true;
        leanLeft.enabled = true;

        leanRight.weight = 1.0f;
        leanLeft.weight = 1.0f;

        animation["STANDING"].wrapMode = WrapMode.Loop;
        animation.Play("STANDING");

        // Static fields keep their values across scene loads, so each shared flag is reset here
        // for a fresh round.
        rewind = false;
        isTouching = false;
        adFlag = 0;
        enable_hit = false;
        arrowFlag = true;
        fov = false;
        pause = false;
        gameOver = false;
        stopAnim = false;
        showLabel = false;
        score = 0;
        hit = 0;
        restartTime = false;
        timeEnd = false;
        // The state stays at -1 until the waits below finish, so FixedUpdate starts neither the
        // ride nor any attack yet.
        Constant_Init.gameState = -1;

        Time.timeScale = 1;

        // The help image shows for five seconds only while showThisAgain is set. After that its
        // object is destroyed.
        if (showThisAgain)
        {
            helpTexture.enabled = true;
            yield return new WaitForSeconds(5);
            Destroy(helpTexture.gameObject);
        }

        yield return new WaitForSeconds(1);
        Constant_Init.gameState = gameState.IN_GAME;
        // Hits are enabled only after the state has become IN_GAME.
        enable_hit = true;

    }

    public IEnumerator endGame()
    {
        // The one-second wait uses scaled time, so the last moments still play before time is
        // frozen.
        yield return new WaitForSeconds(1);
        Time.timeScale = 0;
        Constant_Init.gameState = 2;
    }

    void FixedUpdate()
    {
        // KeysManager sets respawnPlayer when keys buy a continue: the round plays on.
        if (respawnPlayer)
        {
            respawnPlayer = false;
            gameEnd = false;
            Constant_Init.gameState = gameState.IN_GAME;
        }

        // The first fixed step in IN_GAME switches from STANDING to the ride clip.
        if (gameStarted != true && Constant_Init.gameState == gameState.IN_GAME)
        {
            gameStarted = true;
            animation.Play("Take 001");
            print("start");
        }

        // Either the player finishing or the static gameOver flag ends the round. gameEnd stops
        // this branch from repeating, and because this branch comes first, no attack or lean is
        // handled on that step.
        if ((gameEnd != true && playerDone == true) || (gameOver == true && gameEnd != true))
        {
            gameEnd = true;

            StartCoroutine(endGame());

            if (adFlag == 0)
                adFlag = 1;
        }

        else if (Constant_Init.gameState == gameState.IN_GAME && hitRight == true && animComplete == false && punchHitScriptRight.hit_enemyLeft == true)
        {
            // A right attack needs a pending hitRight request, no attack in progress and an enemy
            // touching the right PunchHit. animComplete is set first, so later steps skip this
            // branch until the attack ends.
            animComplete = true;
            hitRight = false;

            // rand picks the attack. Values 3 to 6 also show RightWeapons[rand - 3], which
            // rightStick or rideAnimation hides later.
            rand = UnityEngine.Random.Range(1, setingRandom_No);

            if (rand == 1)
                StartCoroutine(rightKick());

            else if (rand == 2)
                StartCoroutine(rightPunch());

            else if (rand == 3)
            {
                print("Stick");
                StartCoroutine(rightStick());
                // no is set after StartCoroutine, but rightStick reads it only after its wait, and
                // rideAnimation only after its own waits, so the value is in place in time.
                no = 0;
                RightWeapons[0].SetActive(true);
            }

            else if (rand == 4)
            {
                StartCoroutine(rightStick());
                no = 1;
                RightWeapons[1].SetActive(true);
            }

            else if (rand == 5)
            {
                StartCoroutine(rightStick());
                no = 2;
                RightWeapons[2].SetActive(true);
            }

            else if (rand == 6)
            {
                StartCoroutine(rightStick());
                no = 3;
                RightWeapons[3].SetActive(true);
            }

        }

        else if (Constant_Init.gameState == gameState.IN_GAME && punchHitScriptLeft.hit_enemyRight == true && hitLeft == true && animComplete == false)
        {
            // Mirrors the right side, using the left PunchHit and LeftWeapons.
            animComplete = true;
            hitLeft = false;

            rand = UnityEngine.Random.Range(1, setingRandom_No);

            if (rand == 1)
                StartCoroutine(leftKick());

            else if (rand == 2)
                StartCoroutine(leftPunch());

            else if (rand == 3)
            {
                print("Stick");
                StartCoroutine(leftStick());
                no = 0;
                LeftWeapons[0].SetActive(true);
            }

            else if (rand == 4)
            {
                StartCoroutine(leftStick());
                no = 1;
                LeftWeapons[1].SetActive(true);
            }

            else if (rand == 5)
            {
                StartCoroutine(leftStick());
                no = 2;
                LeftWeapons[2].SetActive(true);
            }

            else if (rand == 6)
            {
                StartCoroutine(leftStick());
                no = 3;
                LeftWeapons[3].SetActive(true);
            }
        }

        else if (Constant_Init.gameState == gameState.IN_GAME)
        {
            // Tilt under 0.05 either way counts as level, and tempPos eases back to 0 at twice the
            // rate. A larger tilt eases toward 1.75 times the tilt; for example, a tilt of 0.4
            // gives a target of 0.7.
            float ac = Input.acceleration.x;
            if (ac <= -0.05f || ac >= 0.05f)
            {
                tempPos = Vector3.Lerp(tempPos, new Vector3(ac * 1.75f, 0, 0), Time.deltaTime * 10);
            }
            else
            {
                tempPos = Vector3.Lerp(tempPos, new Vector3(0, 0, 0), Time.deltaTime * 20);
            }

            leanRight.normalizedTime = tempPos.x ;
            leanLeft.normalizedTime = -tempPos.x;
            leanRight.normalizedTime = inputSteer;
            leanLeft.normalizedTime = -inputSteer;
        }
        else
        {
            // Outside play, both lean poses return to their start.
            leanLeft.normalizedTime = 0;
            leanRight.normalizedTime = 0;
        }


        if (HitWalls.gotHit || crash1Script.fall) // when bike lose balance
        {
            // Disabling the Animation component stops every clip for the fall. This script never
            // enables it again.
            animation.enabled = false;
        }

        // isTouching is static, so other scripts can see whether either side is in contact on this
        // step.
        if (punchHitScriptRight.hit_enemyLeft || punchHitScriptLeft.hit_enemyRight)
            isTouching = true;
        
        else
            isTouching = false;
    }

    /// <summary>
    /// Contact is checked again right after the cross-fade starts. On contact the enemy falls and
    /// stopAnim is set. Otherwise the swing counts as a miss: after a fixed 0.295 s wait the ride
    /// clip returns and animComplete is cleared.
    /// </summary>
    public IEnumerator rightPunch()
    {
        animation.CrossFade("Right_handPunch");

        if (punchHitScriptRight.hit_enemyLeft)
        {
            StartCoroutine(makeEnemyFall(punchHitScriptRight.enemy_Name));
            stopAnim = true;
        }

        else
        {
            yield return new WaitForSeconds(0.295f);
            animation.CrossFade("Take 001");
            animComplete = false;
        }
    }

    /// <summary>
    /// Same flow as rightPunch, using the left contact flag and a 0.30 s wait.
    /// </summary>
    public IEnumerator leftPunch()
    {
        animation.CrossFade("Left_handPunch");

        if (punchHitScriptLeft.hit_enemyRight)
        {
            StartCoroutine(makeEnemyFall(punchHitScriptLeft.enemy_Name));
            stopAnim = true;
        }
        else
        {
            yield return new WaitForSeconds(0.30f);
            animation.CrossFade("Take 001");
            animComplete = false;
        }
    }

    public IEnumerator rightKick()
    {
        animation.CrossFade("Right_legKick");

        if (punchHitScriptRight.hit_enemyLeft)
        {
            StartCoroutine(makeEnemyFall(punchHitScriptRight.enemy_Name));
            stopAnim = true;
        }
        else
        {
            yield return new WaitForSeconds(0.275f);
            animation.CrossFade("Take 001");
            animComplete = false;
        }
    }

    public IEnumerator leftKick()
    {
        animation.CrossFade("Left_legKick");

        if (punchHitScriptLeft.hit_enemyRight)
        {
            StartCoroutine(makeEnemyFall(punchHitScriptLeft.enemy_Name));
            stopAnim = true;
        }
        else
        {
            yield return new WaitForSeconds(0.275f);
            animation.CrossFade("Take 001");
            animComplete = false;
        }
    }

    /// <summary>
    /// Like the other attacks, but a miss also hides the left weapon shown when the attack began.
    /// On a hit, rideAnimation hides it instead.
    /// </summary>
    public IEnumerator leftStick()
    {
        animation.CrossFade("Left_handStick");

        if (punchHitScriptLeft.hit_enemyRight)
        {
            StartCoroutine(makeEnemyFall(punchHitScriptLeft.enemy_Name));
            stopAnim = true;
        }
        else
        {
            yield return new WaitForSeconds(0.275f);
            animation.CrossFade("Take 001");
            animComplete = false;
            // no still holds the index set by FixedUpdate when it chose this attack.
            LeftWeapons[no].SetActive(false);
        }
    }

    public IEnumerator rightStick()
    {
        animation.CrossFade("Right_handStick");

        if (punchHitScriptRight.hit_enemyLeft)
        {
            StartCoroutine(makeEnemyFall(punchHitScriptRight.enemy_Name));
            stopAnim = true;
        }
        else
        {
            yield return new WaitForSeconds(0.275f);
            animation.CrossFade("Take 001");
            animComplete = false;
            RightWeapons[no].SetActive(false);
        }
    }


    /// <summary>
    /// Each AnimationController covers two enemy names; for example, Cube1 or Cube5 goes to
    /// animationControllerScript1. The 0.3 s wait lets the blow land before that enemy is flagged
    /// as hit. Any other name only plays the hit sound.
    /// </summary>
    public IEnumerator makeEnemyFall(string enemyName)
    {
        AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.HIT);
        if (enemyName == "Cube1" || enemyName == "Cube5")
        {
            yield return new WaitForSeconds(0.30F);
            animationControllerScript1.enemy_gotHit = true;
            AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.ENEMYFALL);
            StartCoroutine(rideAnimation());
        }

        else if (enemyName == "Cube2" || enemyName == "Cube6")
        {
            yield return new WaitForSeconds(0.30F);
            animationControllerScript2.enemy_gotHit = true;
            AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.ENEMYFALL);
            StartCoroutine(rideAnimation());
        }

        else if (enemyName == "Cube3" || enemyName == "Cube7")
        {
            yield return new WaitForSeconds(0.30F);
            animationControllerScript3.enemy_gotHit = true;
            AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.ENEMYFALL);
            StartCoroutine(rideAnimation());
        }

        else if (enemyName == "Cube4" || enemyName == "Cube8")
        {
            yield return new WaitForSeconds(0.30F);
            animationControllerScript4.enemy_gotHit = true;
            AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.ENEMYFALL);
            StartCoroutine(rideAnimation());
        }


    }


    /// <summary>
    /// Counts the hit in both static counters. After 0.15 s it returns to the ride clip and frees
    /// the attack slot.
    /// </summary>
    public IEnumerator rideAnimation()
    {
        score++;
        hit++;
        yield return new WaitForSeconds(0.15f);
        animation.CrossFade("Take 001");
        animComplete = false;

        // Weapon attacks happen only when setingRandom_No is above 3, so only then are the weapons
        // at index no hidden. Both sides are switched off because either one may have been shown.
        if (setingRandom_No > 3)
        {
            RightWeapons[no].SetActive(false);
            LeftWeapons[no].SetActive(false);
        }
    }
}

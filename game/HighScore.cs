/*
 * Once the end screen is up, shows the best score, saves it to PlayerPrefs and reports a new best.
 * Then, only once, it adds this run's score to the saved running total, unlocks every level and
 * weapon whose threshold that total has reached, and submits the total half a second later. Start
 * must read both stored values before any of this runs. While the end screen shows, Update enables
 * and repositions the text every frame.
 */
using UnityEngine;
using System.Collections;


public class HighScore : MonoBehaviour
{
    /// <summary>
    /// Best score read from "playerScore" at Start, with 0 when the key is missing.
    /// </summary>
    public int highScorePref;

    /// <summary>
    /// Running total stored under "totalScore" before this run; updateTotalScore adds the run's
    /// score to it.
    /// </summary>
    int previousScore_PlayerPrefs;
    /// <summary>
    /// Keeps updateTotalScore from starting more than once per load; Start sets it again.
    /// </summary>
    bool onceFlag = true;
    
     void Start()
     {
        onceFlag=true;
        highScorePref = PlayerPrefs.GetInt("playerScore", 0);
         previousScore_PlayerPrefs = PlayerPrefs.GetInt("totalScore", 0);
        print("previousScore_PlayerPrefs = " + previousScore_PlayerPrefs);
     }

    void Update()
    {

        if (AnimationPlaying.displayEndScreen)
        {
            // The text is still hidden on the first end-screen frame, before the enable below, so
            // the comparison and saving run then.
            if (guiText.enabled == false)
            {
                // Strict comparison: a tie with the saved best takes the else path and reports
                // nothing.
                if (AnimationPlaying.score > highScorePref)
                {
                    PlayerPrefs.SetInt("playerScore", AnimationPlaying.score);
                    guiText.text = ConstantStrings.highScore + "            " + AnimationPlaying.score;
                    // A new best is submitted under id 1; the running total goes under id 2 in
                    // updateTotalScore.
                    JCBridge.SubmitScore(1, AnimationPlaying.score);
                    FacebookInterface.playerScore = AnimationPlaying.score;
                    FacebookInterface.playerScoreBackUp = AnimationPlaying.score;
                    print("playerScore" + AnimationPlaying.score);
                }
                else
                {
                    PlayerPrefs.SetInt("playerScore", highScorePref);
                    guiText.text = ConstantStrings.highScore + "            " + highScorePref;
                }
            }

            guiText.enabled = true;
            // The 280 by 160 offset is scaled by the width and height multipliers each frame.
            guiText.pixelOffset = new Vector2(AnimationPlaying.wmult * 280, AnimationPlaying.hmult * 160);
            if (onceFlag)
            {
                onceFlag = false;
                StartCoroutine(updateTotalScore());
            }
        }
    }

    IEnumerator updateTotalScore()
    {
        // Example: a saved total of 40 plus a run of 15 stores 55.
        PlayerPrefs.SetInt("totalScore", AnimationPlaying.score + previousScore_PlayerPrefs);

        int totalScore_plr_prefes = PlayerPrefs.GetInt("totalScore", 0);

        // i runs from 3 to 6 and maps to threshold index i-3, from 0 to 3, of
        // Constant_Init.Level_Unlock_Kill_Count. Every threshold at or below the total marks
        // Level-i as 2 and sets its equip and weapon keys.
        for (int i = 3; i < 7; i++)
        {
         if(Constant_Init.Level_Unlock_Kill_Count[i-3] <= totalScore_plr_prefes)
            {
                // Lower thresholds that were reached before are written again with the same values
                // on each call.
                PlayerPrefs.SetInt("Level-" + i, 2);
                 

            if(i==3)
                {
                    PlayerPrefs.SetInt("equipWeapon1", 1);

                            PlayerPrefs.SetInt("Level-3", 2);
                            PlayerPrefs.SetInt("Weapon-1", 1);
                }


            if (i == 4)
            {
                PlayerPrefs.SetInt("Level-4", 2);
                PlayerPrefs.SetInt("equipWeapon2", 1);
                            PlayerPrefs.SetInt("Weapon-2", 1);
                }

            if (i == 5)
                {
                    PlayerPrefs.SetInt("Level-5", 2);
                    PlayerPrefs.SetInt("equipWeapon3", 1);
                            PlayerPrefs.SetInt("Weapon-3", 1);
                }


            if (i == 6)
                {
                    PlayerPrefs.SetInt("Level-6", 2);
                    PlayerPrefs.SetInt("equipWeapon4", 1);
                            PlayerPrefs.SetInt("Weapon-4", 1);
                }
            }

        }

        // The total is submitted half a second after the unlock keys are written.
        yield return new WaitForSeconds(0.5f);


        JCBridge.SubmitScore(2, PlayerPrefs.GetInt("totalScore"));
    }
}

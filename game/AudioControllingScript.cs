using UnityEngine;
using System;

[Serializable]
public class AudioControllingScript : MonoBehaviour
{
	/*
	 * This script is to handling gameplay sounds
	 */
    public AudioClip hit;
    public AudioClip enemyFall;
    public AudioClip playerFall;
    public AudioClip buttonClick;
    public AudioClip bikeStart;
    public AudioClip changeBike;

    /// <summary>
    /// Single shared instance set in Awake; callers in Start rely on this Awake having already run.
    /// </summary>
    public static AudioControllingScript audioControlling;


    void Awake()
    {
       audioControlling = this;
    }

	//Key value is for which sound will be played
    public virtual void ControllingAudio(int Key)
    {
        if (Key == 1)
            audio.PlayOneShot(hit, 1);
        else if (Key == 2)
            audio.PlayOneShot(enemyFall, 1);
        else if (Key == 3)
            audio.PlayOneShot(playerFall, 1);
        else if (Key == 4)
            audio.PlayOneShot(buttonClick, 1);
        else if (Key == 5)
            audio.PlayOneShot(bikeStart, 1);
        else if (Key == 6)
            audio.PlayOneShot(changeBike, 1);

    }
}

/*
 * Plays one-shot gameplay sounds through the attached AudioSource. Awake stores the instance in a
 * static field, so other scripts can call ControllingAudio with a ConstantScript key without
 * holding a reference.
 */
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
    /// Holds the instance that woke most recently. It stays null until some Awake has run.
    /// </summary>
    public static AudioControllingScript audioControlling;


    void Awake()
    {
       audioControlling = this;
    }

	//Key value is for which sound will be played
    public virtual void ControllingAudio(int Key)
    {
        if (Key == ConstantScript.HIT)
            audio.PlayOneShot(hit, 1);
        else if (Key == ConstantScript.ENEMYFALL)
            audio.PlayOneShot(enemyFall, 1);
        else if (Key == ConstantScript.PLAYERFALL)
            audio.PlayOneShot(playerFall, 1);
        else if (Key == ConstantScript.BUTTONCLICK)
            audio.PlayOneShot(buttonClick, 1);
        else if (Key == ConstantScript.BIKESTART)
            audio.PlayOneShot(bikeStart, 1);
        else if (Key == ConstantScript.CHANGEBIKE)
            audio.PlayOneShot(changeBike, 1);

    }
}

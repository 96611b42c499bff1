/*
 * Holds sound clips and plays them as one-shots by numeric key, through a static instance set in
 * Awake.
 */
using System;
using UnityEngine;
[Serializable]
public class AudioControllingScript : MonoBehaviour
{
    public AudioClip hit;
    public AudioClip clickbutton;
    public AudioClip engineStart;
    public AudioClip enginePowerDown;
    [NonSerialized]
    public static AudioControllingScript audioControlling;

    public virtual void Awake()
    {
        // The last instance to wake takes the static slot; it also caps the frame rate at 60.
        audioControlling = this;
        Application.targetFrameRate = 60;
    }

    /// <summary>
    /// Keys 1 to 4 play hit, click, power-down and start; other keys play nothing.
    /// </summary>
    public virtual void ControllingAudio(int Key) 
    {
        this.audio.loop = false;
        if (Key == 1)
            this.audio.PlayOneShot(hit, 1f);
        else if (Key == 2)
            this.audio.PlayOneShot(clickbutton, 1f);
        else if (Key == 3)
            this.audio.PlayOneShot(enginePowerDown, 1f);
        else if (Key == 4)
            this.audio.PlayOneShot(engineStart, 1f);
    }
}

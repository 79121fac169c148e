/*
 * Starts and stops the menu music through an AudioSource that must be assigned before use. Awake
 * makes the newest instance the static one.
 */
using UnityEngine;

public class SoundEffectManager : MonoBehaviour
{
    public static SoundEffectManager instance;

    public AudioSource menuBackgroundSound;

    void Awake()
    {
        instance = this;
    }

    public void playMenuBackgroundSound()
    {
        // Playing depends on the sound setting; stopping always runs.
        if (ControllerScript.isSoundOn())
        {
            menuBackgroundSound.Play();
        }
    }

    public void stopMenuBackgroundSound()
    {
        menuBackgroundSound.Stop();
    }
}

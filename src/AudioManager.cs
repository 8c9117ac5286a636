/*
 * Holds five AudioSource references and plays each one through its own Play_ method. Start stores
 * this component in the static instance field, which Dice and LevelUI use to reach it. Calls made
 * before this Start runs find instance unset.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    // Dice Sound
    public AudioSource DiceSound;

    // Dot Move Sound
    public AudioSource DotMoveSound;

    // Star Taken Sound
    public AudioSource StarTakenSound;

    // Won Sound
    public AudioSource WonSound;

    // Click Sound
    public AudioSource ClickSound;

    void Start()
    {
        instance = this;
    }

    public void Play_DiceSound()
    {
        DiceSound.Play();
    }

    public void Play_DotMoveSound()
    {
        DotMoveSound.Play();
    }

    public void Play_StarTakenSound()
    {
        StarTakenSound.Play();
    }

    public void Play_WonSound()
    {
        WonSound.Play();
    }

    public void Play_ClickSound()
    {
        ClickSound.Play();
    }

}

/*
 * Keeps one background-music object alive across scene loads, destroying later duplicates, and
 * plays its audio source on loop.
 */
using UnityEngine;

public class SoundBack : MonoBehaviour
{
    public AudioSource audiosource;
    public static SoundBack instance;
    private void Awake()
    {
        if (instance == null)
            instance = this;
        else
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        audiosource.Play();
        audiosource.loop = true;
    }

}

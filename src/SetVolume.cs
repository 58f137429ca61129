/*
 * Applies the saved music or effects volume from PlayerPrefs to an audio source.
 */
using UnityEngine;

public class SetVolume : MonoBehaviour
{
    public SoundType SoundClass;
    public AudioSource Sound;

    public void Start()
    {
        if(Sound == null)
        {
            Sound = GetComponent<AudioSource>();
        }
    }

    // Update is called once per frame
    public void Update()
    {
        // Reading on every frame means slider changes made through ManageSound are heard
        // immediately, even while the sound is playing.
        if(SoundClass == SoundType.Music)
        {
            Sound.volume = PlayerPrefs.GetFloat("MusicVolume");
        }
        else
        {
            Sound.volume = PlayerPrefs.GetFloat("SFXVolume");

        }
    }
}

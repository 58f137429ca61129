/*
 * Keeps music and effects volume settings in PlayerPrefs and shows them on a UI slider. SetVolume
 * reads these same keys every frame to apply them to audio sources.
 */
using UnityEngine;
using UnityEngine.UI;

public enum SoundType
{
    Music,SFX
}
public class ManageSound : MonoBehaviour
{
    public Slider SoundSlider;
    public SoundType SoundClass;

    // Start is called before the first frame update
    void Start()
    {
        // Both keys default to full volume (1) the first time, so reads from this class and from
        // SetVolume return 1 rather than 0.
        if(!PlayerPrefs.HasKey("MusicVolume"))
        {
            PlayerPrefs.SetFloat("MusicVolume", 1);
        }
        if (!PlayerPrefs.HasKey("SFXVolume"))
        {
            PlayerPrefs.SetFloat("SFXVolume", 1);
        }

        if (SoundSlider == null)
        {
            SoundSlider = gameObject.GetComponent<Slider>();
        }

        // SoundClass picks which stored value the slider starts from, so one script serves both
        // the music slider and the effects slider.
        if(SoundClass == SoundType.Music)
        {
            SoundSlider.value = PlayerPrefs.GetFloat("MusicVolume");
        }
        else
        {
            SoundSlider.value = PlayerPrefs.GetFloat("SFXVolume");
        }
    }

    /// <summary>
    /// Writes the slider's current value under the music key; SetVolume applies the change on its
    /// next Update.
    /// </summary>
    public void SetMusicVolume()
    {
        PlayerPrefs.SetFloat("MusicVolume", SoundSlider.value);
    }

    public void SetSFXVolume()
    {
        PlayerPrefs.SetFloat("SFXVolume", SoundSlider.value);

    }
}

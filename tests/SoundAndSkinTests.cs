/*
 * Checks that the menu's volume sliders and skin buttons save their choices in PlayerPrefs, and
 * that the level then applies them. Sources with SetVolume take the saved volume, and the player
 * wears the saved skin or falls back to Default.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SoundAndSkinTests : EngineTest
{
    [Fact]
    public void SlidersStartAtTheSavedVolumeAndSaveItAndSourcesFollowIt()
    {
        PlayerPrefs.SetFloat("SFXVolume", 0.25f);
        Play("MainMenu");
        Slider music = Find<Slider>("MusicSlider"), sfx = Find<Slider>("SFXSlider");
        // Music has no saved value and reads 1, while SFX reads the 0.25 saved above.
        Assert.Equal((1f, 0.25f), (music.value, sfx.value));
        music.value = 0.5f;
        Find<ManageSound>("MusicSlider").SetMusicVolume();
        sfx.value = 0.75f;
        Find<ManageSound>("SFXSlider").SetSFXVolume();
        PlayLvl1();
        // A source made at runtime, tagged SFX, reaches the saved 0.75 once a frame has run.
        AudioSource effects = Make("Effects").AddComponent<AudioSource>();
        effects.gameObject.AddComponent<SetVolume>().SoundClass = SoundType.SFX;
        Frames();
        Assert.Equal((0.5f, 0.75f), (Find<AudioSource>("Music").volume, effects.volume));
    }

    [Fact]
    public void AChosenSkinIsShownSavedAndWornByThePlayer()
    {
        Play("MainMenu");
        Assert.Equal("Red", Find<Image>("RedSkin").sprite.name);
        Find<SelectSkin>("RedSkin").SkinSelected();
        PlayLvl1();
        Assert.Equal("Red", Find<SpriteRenderer>("Player").sprite.name);
    }

    [Fact]
    public void APlayerWearsDefaultWhenTheSavedSkinIsMissing()
    {
        PlayerPrefs.SetString("Skin", "Gold");
        PlayLvl1();
        Assert.Equal("Default", Find<SpriteRenderer>("Player").sprite.name);
        // The missing skin "Gold" gives way to Default, which also replaces the saved choice.
        Assert.Equal("Default", PlayerPrefs.GetString("Skin"));
    }
}

/*
 * Checks the graphics and sound settings. OnOffEffectCamera's On and Off methods set the saved
 * keys and the listener volume, while EffectsCamera and SettingsEffectOnOff apply them to the
 * three image effects and the on and off indicators only on their own Update. The static Bloom,
 * Fish, Vignette and Volume fields are shared by all instances, and a first run, marked by the
 * saved key oneOpenGame, saves everything as on. The settings panel tests check that opening and
 * closing act only from the opposite state.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class SettingsTests : Host
{
    [Fact]
    public void EffectsAndSoundSwitchOffAndOnAndAreSaved()
    {
        var settings = With<OnOffEffectCamera>("Settings");
        settings.gameObject.SendMessage("Start");
        var camera = With<EffectsCamera>("Camera");
        camera.bloomOptimized = camera.gameObject.AddComponent<BloomOptimized>();
        camera.fisheye = camera.gameObject.AddComponent<Fisheye>();
        camera.vignetteAndChromaticAberration = camera.gameObject.AddComponent<VignetteAndChromaticAberration>();
        var shown = With<SettingsEffectOnOff>("SettingsPanel");
        (shown.onBloom, shown.offBloom, shown.onFish, shown.offFish) = (Obj(), Obj(), Obj(), Obj());
        (shown.onVignette, shown.offVignette, shown.OnVolume, shown.OffVolume) = (Obj(), Obj(), Obj(), Obj());
        var effects = new Behaviour[] { camera.bloomOptimized, camera.fisheye, camera.vignetteAndChromaticAberration };
        var on = new[] { shown.onBloom, shown.onFish, shown.onVignette, shown.OnVolume };
        var off = new[] { shown.offBloom, shown.offFish, shown.offVignette, shown.OffVolume };

        // Pass 0 switches everything off and pass 1 switches it back on; each pass is checked
        // against the effects, indicators and saved keys.
        foreach (int value in new[] { 0, 1 })
        {
            if (value == 0)
            {
                settings.OffBloom();
                settings.OffFish();
                settings.OffVignette();
                settings.OffSoundVolume();
            }
            else
            {
                settings.OnBloom();
                settings.OnFish();
                settings.OnVignette();
                settings.OnSoundVolume();
            }
            // The volume changes at once, before any Update.
            Assert.Equal(value, AudioListener.volume);
            camera.Update();
            shown.Update();
            Assert.All(effects, e => Assert.Equal(value == 1, e.enabled));
            Assert.All(on, o => Assert.Equal(value == 1, o.activeSelf));
            Assert.All(off, o => Assert.Equal(value == 0, o.activeSelf));
            Assert.All(new[] { "bloom", "fish", "vignette", "Volume" }, key => Assert.Equal(value, PlayerPrefs.GetInt(key)));
        }

        // Update restores the listener volume from the saved Volume value of 1.
        AudioListener.volume = 0;
        settings.Update();
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void FirstRunSavesEverythingOnAndLaterRunsReadWhatWasSaved()
    {
        // These statics survive between tests, because Host does not reset them.
        OnOffEffectCamera.Bloom = OnOffEffectCamera.Fish = OnOffEffectCamera.Vignette = OnOffEffectCamera.Volume = 0;
        With<OnOffEffectCamera>().gameObject.SendMessage("Start");
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { OnOffEffectCamera.Bloom, OnOffEffectCamera.Fish, OnOffEffectCamera.Vignette, OnOffEffectCamera.Volume });
        Assert.Equal(1, PlayerPrefs.GetInt("oneOpenGame"));
        Assert.All(new[] { "bloom", "fish", "vignette", "Volume" }, key => Assert.Equal(1, PlayerPrefs.GetInt(key)));

        // A new Start reads these saved values: Fish stays 1 while the others read 0, and Update
        // then sets the volume to 0.
        PlayerPrefs.SetInt("bloom", 0);
        PlayerPrefs.SetInt("vignette", 0);
        PlayerPrefs.SetInt("Volume", 0);
        var settings = With<OnOffEffectCamera>();
        settings.gameObject.SendMessage("Start");
        settings.Update();
        Assert.Equal(new[] { 0, 1, 0, 0 }, new[] { OnOffEffectCamera.Bloom, OnOffEffectCamera.Fish, OnOffEffectCamera.Vignette, OnOffEffectCamera.Volume });
        Assert.Equal(0, AudioListener.volume);
    }

    static SettingsAnimPanel Panel()
    {
        var panel = With<SettingsAnimPanel>("Settings");
        // The animator starts disabled; opening the panel enables it.
        panel.gameObject.AddComponent<Animator>().enabled = false;
        panel.gameObject.AddComponent<AudioSource>();
        (panel.AudOn, panel.AudOff) = (new AudioClip(), new AudioClip());
        (panel.on, panel.off) = (Obj("on"), Obj("off"));
        panel.gameObject.SendMessage("Start");
        return panel;
    }

    [Fact]
    public void SettingsPanelOpensAndCloses()
    {
        var panel = Panel();
        var anim = panel.GetComponent<Animator>();
        // Closed at first: on is shown and off is hidden.
        panel.Update();
        Assert.True(panel.on.activeSelf);
        Assert.False(panel.off.activeSelf);

        // Opening enables the animator, sets SettingsMenu and swaps the two buttons.
        panel.OnSettingsPanel();
        panel.Update();
        Assert.True(anim.enabled);
        Assert.True(anim.GetBool("SettingsMenu"));
        Assert.False(panel.on.activeSelf);
        Assert.True(panel.off.activeSelf);

        panel.OffSettingsPanel();
        panel.Update();
        Assert.False(anim.GetBool("SettingsMenu"));
        Assert.True(panel.on.activeSelf);
        Assert.False(panel.off.activeSelf);
    }

    [Fact]
    public void SettingsPanelOpenAndCloseDoNothingInTheWrongState()
    {
        var panel = Panel();
        var anim = panel.GetComponent<Animator>();
        // Closing a panel that was never opened does nothing, whatever the animator flag holds.
        anim.SetBool("SettingsMenu", true);
        panel.OffSettingsPanel();
        Assert.True(anim.GetBool("SettingsMenu"));

        panel.OnSettingsPanel();
        anim.enabled = false;
        // A second open while the panel is already open leaves the disabled animator off and the
        // off button shown.
        panel.OnSettingsPanel();
        panel.Update();
        Assert.False(anim.enabled);
        Assert.True(panel.off.activeSelf);
    }
}

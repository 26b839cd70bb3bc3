/*
 * Holds the bloom, fisheye, vignette and volume settings as static ints (1 on, 0 off) that
 * EffectsCamera and SettingsEffectOnOff read each frame, and keeps them in PlayerPrefs. Start
 * seeds defaults on first launch and loads all four, the On/Off methods change and save one value,
 * and Update keeps AudioListener.volume in step with Volume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OnOffEffectCamera : MonoBehaviour
{
    public static int Bloom = 1;
    public static int Fish = 1;
    public static int Vignette = 1;
    public static int Volume;

    int oneOpenGame;

    public void Start()
    {
        // GetInt returns 0 when the key was never written, so 0 marks a first launch. Storing 1
        // below stops the defaults from being written again.
        oneOpenGame = PlayerPrefs.GetInt("oneOpenGame");

        if (oneOpenGame == 0)
        {
            Bloom = 1;
            PlayerPrefs.SetInt("bloom", Bloom);

            Fish = 1;
            PlayerPrefs.SetInt("fish", Fish);

            Vignette = 1;
            PlayerPrefs.SetInt("vignette", Vignette);

            Volume = 1;
            PlayerPrefs.SetInt("Volume", Volume);

            oneOpenGame = 1;
            PlayerPrefs.SetInt("oneOpenGame", oneOpenGame);
        }

        // Reading back after seeding makes the statics come from storage whether they were just
        // seeded or saved earlier.
        Bloom = PlayerPrefs.GetInt("bloom");
        Fish = PlayerPrefs.GetInt("fish");
        Vignette = PlayerPrefs.GetInt("vignette");
        Volume = PlayerPrefs.GetInt("Volume");
    }

    public void Update()
    {
        if (Volume == 1)
        {
            AudioListener.volume = 1;
        }
        if (Volume == 0)
        {
            AudioListener.volume = 0;
        }
    }

    public void OnBloom()
    {
        Bloom = 1;
        PlayerPrefs.SetInt("bloom", Bloom);
    }

    public void OffBloom()
    {
        Bloom = 0;
        PlayerPrefs.SetInt("bloom", Bloom);
    }

    public void OnFish()
    {
        Fish = 1;
        PlayerPrefs.SetInt("fish", Fish);
    }

    public void OffFish()
    {
        Fish = 0;
        PlayerPrefs.SetInt("fish", Fish);
    }

    public void OnVignette()
    {
        Vignette = 1;
        PlayerPrefs.SetInt("vignette", Vignette);
    }

    public void OffVignette()
    {
        Vignette = 0;
        PlayerPrefs.SetInt("vignette", Vignette);
    }

    /// <summary>
    /// Setting the listener here too makes sound change at once instead of on the next Update.
    /// </summary>
    public void OnSoundVolume()
    {
        AudioListener.volume = 1;
        Volume = 1;
        PlayerPrefs.SetInt("Volume", Volume);
    }

    public void OffSoundVolume()
    {
        AudioListener.volume = 0;
        Volume = 0;
        PlayerPrefs.SetInt("Volume", Volume);
    }
}

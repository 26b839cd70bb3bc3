/*
 * Each frame shows the on or off indicator for volume, bloom, fisheye and vignette to match the
 * current settings, so the buttons follow changes made anywhere.
 */
using UnityEngine;

public class SettingsEffectOnOff : MonoBehaviour
{
    public GameObject onBloom;
    public GameObject onFish;
    public GameObject onVignette;

    public GameObject offBloom;
    public GameObject offFish;
    public GameObject offVignette;

    public GameObject OnVolume;
    public GameObject OffVolume;

    public void Update()
    {
        // Volume is read from AudioListener.volume rather than OnOffEffectCamera.Volume. The exact
        // tests against 0 and 1 leave both volume objects as they were for any other level, such
        // as 0.5.
        if (AudioListener.volume == 0)
        {
            OnVolume.SetActive(false);
            OffVolume.SetActive(true);
        }
        if (AudioListener.volume == 1)
        {
            OnVolume.SetActive(true);
            OffVolume.SetActive(false);
        }



        // As with volume, an effect flag other than 0 or 1 leaves its pair unchanged.
        if (OnOffEffectCamera.Bloom == 1)
        {
            onBloom.SetActive(true);
            offBloom.SetActive(false);
        }
        if (OnOffEffectCamera.Bloom == 0)
        {
            onBloom.SetActive(false);
            offBloom.SetActive(true);
        }

        if (OnOffEffectCamera.Fish == 1)
        {
            onFish.SetActive(true);
            offFish.SetActive(false);
        }
        if (OnOffEffectCamera.Fish == 0)
        {
            onFish.SetActive(false);
            offFish.SetActive(true);
        }

        if (OnOffEffectCamera.Vignette == 1)
        {
            onVignette.SetActive(true);
            offVignette.SetActive(false);
        }
        if (OnOffEffectCamera.Vignette == 0)
        {
            onVignette.SetActive(false);
            offVignette.SetActive(true);
        }
    }
}

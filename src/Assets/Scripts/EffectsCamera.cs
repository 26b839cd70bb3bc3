/*
 * Each frame, turns the bloom, fisheye and vignette image effects on or off to match the static
 * flags in OnOffEffectCamera, so a settings change applies without reloading.
 */
using UnityEngine;

public class EffectsCamera : MonoBehaviour
{
    public UnityStandardAssets.ImageEffects.BloomOptimized bloomOptimized;
    public UnityStandardAssets.ImageEffects.Fisheye fisheye;
    public UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration vignetteAndChromaticAberration;

    public void Update()
    {
        // Only 0 and 1 are handled. Any other value leaves the component as it was.
        if (OnOffEffectCamera.Bloom == 0)
        {
            bloomOptimized.enabled = false;
        }
        if (OnOffEffectCamera.Bloom == 1)
        {
            bloomOptimized.enabled = true;
        }

        if (OnOffEffectCamera.Fish == 0)
        {
            fisheye.enabled = false;
        }
        if (OnOffEffectCamera.Fish == 1)
        {
            fisheye.enabled = true;
        }

        if (OnOffEffectCamera.Vignette == 0)
        {
            vignetteAndChromaticAberration.enabled = false;
        }
        if (OnOffEffectCamera.Vignette == 1)
        {
            vignetteAndChromaticAberration.enabled = true;
        }
    }
}

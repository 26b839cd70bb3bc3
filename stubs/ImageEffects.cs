// Stands in for Unity's Standard Assets image effects. There is no renderer: the scripts only switch them on and off.
namespace UnityStandardAssets.ImageEffects
{
    public class BloomOptimized : UnityEngine.MonoBehaviour
    {
    }

    public class Fisheye : UnityEngine.MonoBehaviour
    {
    }

    public class VignetteAndChromaticAberration : UnityEngine.MonoBehaviour
    {
    }
}

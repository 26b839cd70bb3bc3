// Stands in for Unity's UnityEngine.UI: only what the game's scripts, the example and the tests call.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

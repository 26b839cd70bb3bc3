// Stands in for Unity's UnityEngine.SceneManagement. Scenes are not written: loading one
// drops the objects of the scene before it and makes the new name the active scene's.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        public static void LoadScene(string sceneName)
        {
            GameObject.alive.Clear();
            // This takes effect at once, while Unity switches scenes on the next frame.
            active.name = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}

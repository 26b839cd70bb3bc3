// Stands in for Unity's UnityEngine API: only what the game's scripts, the example and the tests call,
// each doing what Unity's does in the plainest way. There is no renderer, physics or sound device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        // The objects of the active scene; SceneManager.LoadScene drops them.
        internal static readonly List<GameObject> alive = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            alive.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable runs here, unlike Unity, which calls them as a component is
            // added to an active object.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject FindWithTag(string tag)
        {
            return alive.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        }

        // The engine's way to deliver Start, Update, FixedUpdate and the contact messages.
        public void SendMessage(string methodName, object value = null)
        {
            // Delivers even to an inactive object and says nothing when no component has the
            // method, unlike Unity, which sends nothing to inactive objects and by default logs an
            // error when no receiver is found.
            foreach (Component component in components.ToList())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 down => new Vector2(0, -1);
        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 left => new Vector2(-1, 0);

        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class TrailRenderer : Component
    {
        public Material material;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    // Art and sound are blank placeholders: no assets ship.
    public class Sprite : Object
    {
    }

    public class Material : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public void SetTrigger(string name)
        {
            // The trigger stays set until it is overwritten, unlike Unity, which resets a trigger
            // once a transition consumes it.
            parameters[name] = true;
        }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out bool value) && value;
        }
    }

    public class AudioSource : Behaviour
    {
        // No sound device: plays nothing.
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public class SerializeField : Attribute
    {
    }
}

// Stand-in for the Unity engine: only the members that src/ and Example.cs call. It draws
// nothing; the console stands in for the screen, one line for each change a player would see.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static readonly List<Object> objects = new List<Object>();
        public string name;

        public Object()
        {
            objects.Add(this);
        }

        public static Object FindObjectOfType(Type type)
        {
            // Returns the first created match, inactive objects included, unlike Unity, which
            // skips inactive objects by default.
            return objects.Find(o => type.IsInstanceOfType(o));
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            if (activeSelf != value)
                Console.WriteLine(name + (value ? " shown" : " hidden"));
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { name = name, gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        // Calls the method on each script of the object; like the engine, an exception is logged.
        public void SendMessage(string methodName, params object[] value)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                try
                {
                    // A method that no script has is skipped silently, unlike Unity, which by
                    // default logs an error when nothing receives the message.
                    if (method != null && method.GetParameters().Length == value.Length)
                        method.Invoke(component, value);
                }
                catch (TargetInvocationException e)
                {
                    Console.Error.WriteLine(e.InnerException);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
    }

    public enum RigidbodyConstraints
    {
        None,
        FreezeAll
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints
        {
            set { Console.WriteLine(name + " constraints " + value); }
        }
    }

    public class Sprite : Object
    {
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for one run, unlike Unity, which saves them to disk.
        /// </summary>
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return prefs.TryGetValue(key, out value) ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        static void Set(string key, object value)
        {
            prefs[key] = value;
            Console.WriteLine("PlayerPrefs " + key + " = " + value);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Environment.Exit(0);
        }
    }

    public static class Time
    {
        /// <summary>
        /// A settable field here, unlike Unity's read-only property.
        /// </summary>
        public static float deltaTime;
    }

    public static class Mathf
    {
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }
    }
}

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
            // Only the name changes and every object stays, unlike Unity, which replaces the
            // scene's objects.
            active.name = sceneName;
            Console.WriteLine("LoadScene " + sceneName);
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite
        {
            set { Console.WriteLine(name + " sprite " + value.name); }
        }
    }

    public class Text : MonoBehaviour
    {
        string shown;

        public string text
        {
            set
            {
                if (shown != value)
                    Console.WriteLine(name + ": " + value);
                shown = value;
            }
        }
    }
}

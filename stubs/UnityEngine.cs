// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game calls, plus
// Engine, the host's side (the live objects and the frame loop). No physics, rendering or sound:
// components keep what the game sets in them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            return copy;
        }

        // Removes the object and its children at once.
        public static void Destroy(GameObject obj)
        {
            Engine.objects.RemoveAll(o => o.IsUnder(obj));
        }

        // The object, with its children, outlives the next scene load.
        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal bool kept;
        bool active = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
        }

        // Live, active objects only, in creation order.
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // Awake is called as the component is added.
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }

        // Calls the method, private ones included, on every script of the object.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                Engine.Call(component, methodName, value);
            }
        }

        internal bool IsUnder(GameObject root)
        {
            return this == root || (transform.parent != null && transform.parent.gameObject.IsUnder(root));
        }

        internal bool Kept => kept || (transform.parent != null && transform.parent.gameObject.Kept);

        internal IEnumerable<MonoBehaviour> Scripts => components.OfType<MonoBehaviour>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    // position and localPosition are kept apart, as given; parent carries the object along.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localPosition;
        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Camera : Behaviour
    {
        public float aspect;

        // The camera on the object tagged "MainCamera".
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public Vector2 velocity;
    }

    public class BoxCollider2D : Component
    {
        public Vector2 size;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Sprite : Object
    {
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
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

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    // Ints kept in memory and written to the host's file on Save, so progress lasts between runs.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static string path;

        // Host: reads what was saved in the file, which Save then writes.
        public static void Open(string file)
        {
            path = file;
            ints.Clear();
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] pair = line.Split('=');
                    ints[pair[0]] = int.Parse(pair[1]);
                }
            }
        }

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(path, ints.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime => timeScale / 60f;
    }

    public enum KeyCode
    {
        Backspace,
        Escape,
        A,
        D,
        W
    }

    public static class Input
    {
        // Host: the keys pressed this frame.
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }
    }

    public static class Application
    {
        // Host: set by Quit; the host ends its run.
        public static bool quitting;

        public static void Quit()
        {
            quitting = true;
        }
    }

    // Host's side, not Unity's API: the live objects and the frame loop.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        // Forgets every object and what a run has set, as a new start of the program would.
        public static void Reset()
        {
            objects.Clear();
            Time.timeScale = 1;
            Input.keys.Clear();
            Application.quitting = false;
            SceneManager.pending = null;
        }

        // One frame: Start on scripts not yet started, then Update, on active objects and enabled
        // scripts; then a scene load asked for during the frame. Says whether the scene was loaded.
        public static bool Frame()
        {
            MonoBehaviour[] scripts = objects.SelectMany(o => o.Scripts).ToArray();
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.started && Live(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.started && Live(script))
                {
                    Call(script, "Update");
                }
            }
            return SceneManager.Apply();
        }

        static bool Live(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeInHierarchy && objects.Contains(script.gameObject);
        }

        internal static void Call(Component component, string method, params object[] args)
        {
            MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
            {
                info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 0 ? null : args, null);
            }
        }
    }
}

// Stand-in for the Unity engine: only the members that the game's scripts call, plus GameObject.Find
// and SceneManager.GetActiveScene for the tests. No frames run: what a player would see or hear,
// or a device would do, prints one line to standard output instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.U2D;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static Object Instantiate (Object original)
        {
            if (original == null) {
                throw new ArgumentException ("The Object you want to instantiate is null.");
            }
            // Unlike Unity, which clones the object with its components and children, this copy is
            // a new empty GameObject with only the name, and it is a GameObject whatever type is
            // passed.
            var copy = new GameObject (original.name + "(Clone)");
            Console.WriteLine ("[Instantiate] " + copy.name);
            return copy;
        }

        public static void Destroy (Object obj)
        {
            // Unlike Unity, which destroys at the end of the frame, calls OnDestroy and can remove
            // a single component, this removes a GameObject from the scene list at once, calls
            // nothing on it, and does nothing for a component.
            GameObject.scene.Remove (obj as GameObject);
        }

        public static void DontDestroyOnLoad (Object target)
        {
            ((GameObject) target).persistent = true;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject> ();
        internal bool persistent;
        private List<Component> components = new List<Component> ();

        public GameObject (string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform> ();
            scene.Add (this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get; private set; }

        public static GameObject Find (string name)
        {
            return scene.FirstOrDefault (go => go.activeSelf && go.name == name);
        }

        public void SetActive (bool value)
        {
            if (activeSelf == value) {
                return;
            }
            activeSelf = value;
            foreach (Component component in components.ToList ()) {
                if (value) {
                    Enable (component);
                } else {
                    Call (component, "OnDisable");
                }
            }
        }

        public T AddComponent<T> () where T : Component
        {
            T component = Activator.CreateInstance<T> ();
            component.gameObject = this;
            components.Add (component);
            if (activeSelf) {
                Enable (component);
            }
            return component;
        }

        public T GetComponent<T> ()
        {
            return components.OfType<T> ().FirstOrDefault ();
        }

        public void SendMessage (string methodName)
        {
            bool received = false;
            foreach (Component component in components.ToList ()) {
                received |= Call (component, methodName);
            }
            if (!received) {
                Debug.Log ("SendMessage " + methodName + " has no receiver!");
            }
        }

        private static void Enable (Component component)
        {
            if (!component.awake) {
                component.awake = true;
                Call (component, "Awake");
            }
            Call (component, "OnEnable");
        }

        private static bool Call (Component component, string methodName)
        {
            for (Type type = component.GetType (); type != null; type = type.BaseType) {
                MethodInfo method = type.GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null) {
                    method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return true;
                }
            }
            return false;
        }

        internal GameObject Root ()
        {
            return transform.parent == null ? this : transform.parent.gameObject.Root ();
        }
    }

    public class Component : Object
    {
        internal bool awake;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Unlike Unity, which resumes a coroutine once per frame or wait, this runs it to the end
        /// inside the call, running any yielded IEnumerator inline, and returns nothing.
        /// </summary>
        public void StartCoroutine (IEnumerator routine)
        {
            while (routine.MoveNext ()) {
                if (routine.Current is IEnumerator inner) {
                    StartCoroutine (inner);
                }
            }
        }
    }

    public class Transform : Component
    {
        private List<Transform> children = new List<Transform> ();

        public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }

        public void SetParent (Transform parent, bool worldPositionStays)
        {
            if (this.parent != null) {
                this.parent.children.Remove (this);
            }
            this.parent = parent;
            if (parent != null) {
                parent.children.Add (this);
            }
        }

        public Transform GetChild (int index)
        {
            return children[index];
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3 (float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        private bool muted;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }

        public bool mute
        {
            get { return muted; }
            set
            {
                if (value != muted && isPlaying) {
                    Console.WriteLine ("[Sound] " + clip.name + (value ? " muted" : " heard again"));
                }
                muted = value;
            }
        }

        public void Play ()
        {
            isPlaying = true;
            if (!mute) {
                Console.WriteLine ("[Sound] play " + clip.name + (loop ? " (loop)" : ""));
            }
        }

        public void PlayOneShot (AudioClip clip)
        {
            if (!mute) {
                Console.WriteLine ("[Sound] " + clip.name);
            }
        }

        public void Stop ()
        {
            if (isPlaying) {
                isPlaying = false;
                Console.WriteLine ("[Sound] stop " + clip.name);
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public enum SystemLanguage
    {
        Chinese,
        English,
        French,
        German,
        Italian,
        Japanese,
        Korean,
        Portuguese,
        Russian,
        Spanish,
        Unknown,
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                SystemLanguage language;
                string name = CultureInfo.CurrentUICulture.EnglishName.Split (" (")[0];
                return Enum.TryParse (name, out language) ? language : SystemLanguage.Unknown;
            }
        }

        public static void OpenURL (string url)
        {
            Console.WriteLine ("[URL] open " + url);
        }
    }

    public static class Debug
    {
        public static void Log (object message)
        {
            Console.WriteLine (message);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the process, unlike Unity, which keeps them in storage
        /// between runs.
        /// </summary>
        private static Dictionary<string, int> values = new Dictionary<string, int> ();

        public static int GetInt (string key, int defaultValue = 0)
        {
            int value;
            return values.TryGetValue (key, out value) ? value : defaultValue;
        }

        public static void SetInt (string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll ()
        {
            values.Clear ();
        }
    }

    public static class Resources
    {
        public static Object Load (string path)
        {
            return Load<Object> (path);
        }

        public static T Load<T> (string path) where T : Object
        {
            string full = Path.Combine (AppContext.BaseDirectory, "Resources", path);
            if (Directory.Exists (full)) {
                return new SpriteAtlas (Directory.GetFiles (full, "*.png").Select (Asset)) as T;
            }
            string folder = Path.GetDirectoryName (full);
            string file = Directory.Exists (folder) ? Directory.GetFiles (folder, Path.GetFileName (full) + ".*").FirstOrDefault () : null;
            return file == null ? null : Asset (file) as T;
        }

        private static Object Asset (string file)
        {
            string name = Path.GetFileNameWithoutExtension (file);
            switch (Path.GetExtension (file)) {
            case ".prefab":
                var prefab = new GameObject (name);
                GameObject.scene.Remove (prefab);
                return prefab;
            case ".png":
                return new Sprite { name = name };
            default:
                return new AudioClip { name = name };
            }
        }
    }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        private List<Sprite> sprites;

        internal SpriteAtlas (IEnumerable<Object> sprites)
        {
            this.sprites = sprites.Cast<Sprite> ().ToList ();
        }

        public Sprite GetSprite (string name)
        {
            Sprite packed = sprites.FirstOrDefault (sprite => sprite.name == name);
            return packed == null ? null : new Sprite { name = packed.name };
        }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent (string customEventName)
        {
            Console.WriteLine ("[Analytics] " + customEventName);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static Scene active;

        public static void LoadScene (string sceneName)
        {
            Console.WriteLine ("[Scene] load " + sceneName);
            // Unlike Unity, which loads the scene in the next frame and destroys the old objects
            // with OnDisable and OnDestroy, this only drops from the scene list each object whose
            // root is not marked persistent.
            GameObject.scene.RemoveAll (go => !go.Root ().persistent);
            active.name = sceneName;
        }

        public static Scene GetActiveScene ()
        {
            return active;
        }
    }
}

// Stands in for the Unity engine, which cannot run here: only the members that the game's scripts call,
// doing their work on a scene of plain objects, a simulated clock and a frame loop (EngineLoop). The
// renderer and the audio device are not rebuilt: drawing draws nothing and a played clip is only recorded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class HideInInspector : Attribute { }
    public class ExecuteInEditMode : Attribute { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() { return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")"; }
    }

    public struct Quaternion { }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }
    }

    public class Object
    {
        public string name;

        /// <summary>
        /// Takes only a GameObject and copies each component shallowly without calling Awake on the
        /// copies, unlike Unity, which accepts any Object and wakes the components of the instance
        /// it makes.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.activeSelf = source.activeSelf;
            copy.components.Clear();
            foreach (Component component in source.components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            copy.transform = copy.GetComponent<Transform>();
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// Removes the object from the scene at once and throws for a component, unlike Unity,
        /// which destroys components too and delays destruction until after the current Update
        /// loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject.all.Remove((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        /// <summary>The scene: every object made and not destroyed.</summary>
        public static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            EngineLoop.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return null;
        }

        public static GameObject Find(string name)
        {
            return all.Find(o => o.activeSelf && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    public class Texture2D : Object { }
    public class GUISkin : Object { }
    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        /// <summary>The names of the clips played, in order; the audio device's stand-in.</summary>
        public static readonly List<string> played = new List<string>();
        public AudioClip clip;

        public void Play()
        {
            if (clip != null) played.Add(clip.name);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Finds only a .wav file under a Resources folder beside the program and gives an
        /// AudioClip named by the path, or null. Unity loads any asset type built into the player.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav");
            return File.Exists(file) ? new AudioClip { name = path } : null;
        }
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name = string.Empty;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static int depth;
        /// <summary>The buttons and labels of the last OnGUI pass.</summary>
        public static readonly List<(Rect rect, GUIStyle style)> buttons = new List<(Rect, GUIStyle)>();
        public static readonly List<string> labels = new List<string>();
        internal static float[] click;

        public static void DrawTexture(Rect position, Texture2D image) { }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            buttons.Add((position, style));
            if (click == null || !position.Contains(click[0], click[1])) return false;
            click = null;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            labels.Add(text);
        }
    }

    public static class Screen
    {
        public static int width = 640;
        public static int height = 1136;
    }

    public static class Time
    {
        public static float time;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) { random = new System.Random(seed); }

        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public enum KeyCode { C = 99 }

    public static class Input
    {
        internal static KeyCode? pressed;

        public static bool GetKeyDown(KeyCode key) { return pressed == key; }
    }

    /// <summary>Integers kept by key, loaded from and saved to a plain file of key=value lines.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string file;

        public static void Load(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] pair = line.Split('=');
                values[pair[0]] = int.Parse(pair[1]);
            }
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(file, lines);
        }

        public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) { EngineLoop.Resume(routine); }

        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>
    /// The engine's frame loop: each frame moves Time.time on by step, calls Start once before a
    /// behaviour's first Update, then Update, resumes the coroutines that are due, then one OnGUI pass.
    /// </summary>
    public static class EngineLoop
    {
        public static float step = 0.05f;
        static int frames;
        /// <summary>
        /// Coroutines are held here apart from their behaviour, so they keep running after its
        /// object is deactivated or destroyed, unlike Unity, which stops them then.
        /// </summary>
        static List<(IEnumerator routine, float at)> waiting = new List<(IEnumerator, float)>();

        public static bool coroutinesWaiting { get { return waiting.Count > 0; } }

        /// <summary>Empties the scene and the clock, as a fresh launch of the program.</summary>
        public static void Reset()
        {
            GameObject.all.Clear();
            waiting.Clear();
            AudioSource.played.Clear();
            SceneManagement.SceneManager.loaded = null;
            frames = 0;
            Time.time = 0;
        }

        /// <summary>Clicks a screen point (y down from the top) in the next frame's OnGUI pass.</summary>
        public static void Click(float x, float y) { GUI.click = new[] { x, y }; }

        /// <summary>Presses a key for the next frame.</summary>
        public static void PressKey(KeyCode key) { Input.pressed = key; }

        public static void Frame()
        {
            frames += 1;
            Time.time = frames * step;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject o in GameObject.all.ToArray())
            {
                if (o.activeSelf) behaviours.AddRange(o.components.OfType<MonoBehaviour>());
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            behaviours.ForEach(b => Call(b, "Update"));
            Input.pressed = null;
            foreach ((IEnumerator routine, float at) in waiting.ToArray())
            {
                if (Time.time + 0.0001f < at) continue;
                waiting.Remove((routine, at));
                Resume(routine);
            }
            GUI.buttons.Clear();
            GUI.labels.Clear();
            behaviours.ForEach(b => Call(b, "OnGUI"));
            GUI.click = null;
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                waiting.Add((routine, Time.time + (wait == null ? 0 : wait.seconds)));
            }
        }

        internal static void Call(Component component, string method)
        {
            MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null) info.Invoke(component, null);
        }
    }

    namespace SceneManagement
    {
        public static class SceneManager
        {
            /// <summary>The scene asked for last; the scenes themselves are not part of this code.</summary>
            public static string loaded;

            /// <summary>
            /// Only records the name, where Unity would replace the current scene's objects with
            /// the loaded scene's.
            /// </summary>
            public static void LoadScene(string sceneName) { loaded = sceneName; }
        }
    }
}

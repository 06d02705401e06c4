// Plain stand-in for the Unity engine: only the members that src/ calls, plus Engine, the host's part
// (frames, the scene's objects, a GUI click, a new start). No rendering, physics or sound device.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class Engine {
        // The live set: objects of the loaded scene and those kept through LoadLevel.
        public static readonly List<GameObject> Scene = new List<GameObject>();

        // The label of the GUI button that the next OnGUI clicks.
        public static string click;

        static List<MonoBehaviour> Behaviours() => Scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        public static void Frame() {
            // Awake waits for the next Frame here, not AddComponent as in Unity; each phase is one
            // pass over every live behaviour.
            foreach (var b in Behaviours()) if (b != null && !b.awake) { b.awake = true; b.Call("Awake"); }
            foreach (var b in Behaviours()) if (b != null && b.awake && !b.started) { b.started = true; b.Call("Start"); }
            foreach (var b in Behaviours()) if (b != null && b.started) b.Call("Update");
            foreach (var b in Behaviours()) if (b != null && b.started) b.Call("OnGUI");
            click = null;
        }

        // Takes an object out of the scene, as a prefab asset that Instantiate copies.
        public static GameObject Prefab(GameObject g) {
            Scene.Remove(g);
            return g;
        }

        // Ends this run and starts anew: every object goes, no scene is loaded, PlayerPrefs are read again.
        public static void Restart() {
            foreach (var g in Scene.ToList()) Object.Destroy(g);
            Application.levels.Clear();
            Application.loadedLevelName = null;
            PlayerPrefs.prefs = null;
            click = null;
        }
    }

    public class Object {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => this == o as Object;
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj) {
            // Destruction is immediate and calls no OnDestroy, while Unity destroys at the end of
            // the frame.
            obj.destroyed = true;
            if (obj is GameObject g) {
                Engine.Scene.Remove(g);
                foreach (var c in g.components) c.destroyed = true;
            }
        }

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            var o = (GameObject)original;
            var g = new GameObject(o.name + "(Clone)") { tag = o.tag };
            g.transform.position = position;
            foreach (var c in o.components) {
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = g;
                // Fields are copied shallowly, and the copy's Awake waits for the next Frame,
                // while Unity calls it inside Instantiate.
                if (copy is MonoBehaviour b) b.awake = b.started = false;
                g.components.Add(copy);
            }
            return g;
        }
    }

    public class GameObject : Object {
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name = "New Game Object") {
            this.name = name;
            Engine.Scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>
        /// Transform is a plain field here, not a component, so GetComponent&lt;Transform&gt;()
        /// gives null, unlike Unity.
        /// </summary>
        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // Calls the method, private or not, on each behaviour of the object.
        public void SendMessage(string methodName, object value) {
            // A behaviour without the method is passed over silently; Unity by default logs an
            // error when nothing receives the message.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component {
        internal bool awake, started;

        internal void Call(string method, params object[] args) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class Transform {
        public Vector3 position;
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion {
        public static Quaternion identity => new Quaternion();
    }

    public struct Rect {
        public Rect(float x, float y, float width, float height) {
        }
    }

    public class Rigidbody : Component {
        public Vector3 velocity;
    }

    public class Collider : Component {
    }

    public class Collision {
        public Collider collider;
    }

    public class Camera : Component {
        public static Camera main => Engine.Scene.Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        // Orthographic, size 5: the camera stands at the screen's centre and the screen is 10 units high.
        public Vector3 WorldToScreenPoint(Vector3 position) {
            // Whatever the camera's settings: at 1920 by 1080 the scale is 108, so world (1, 2)
            // seen from the origin maps to (1068, 756).
            Vector3 at = transform.position;
            float scale = Screen.height / 10f;
            return new Vector3(Screen.width / 2f + (position.x - at.x) * scale, Screen.height / 2f + (position.y - at.y) * scale, position.z - at.z);
        }
    }

    public class AudioClip : Object {
    }

    public class AudioSource : Component {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool loop;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Play only raises a flag: a clip that does not loop stays isPlaying until Stop, while in
        /// Unity it ends with the clip.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class Resources {
        // One clip per file of Resources/path beside the program, in name order.
        public static Object[] LoadAll(string path, Type systemTypeInstance) =>
            Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", path)).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => new AudioClip { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
    }

    public static class PlayerPrefs {
        const string FileName = "PlayerPrefs.txt";
        internal static Dictionary<string, string> prefs;

        // Read from the working directory at first use.
        static Dictionary<string, string> Prefs => prefs ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue) =>
            Prefs.TryGetValue(key, out var v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static float GetFloat(string key, float defaultValue) =>
            Prefs.TryGetValue(key, out var v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static void SetInt(string key, int value) => Prefs[key] = value.ToString(CultureInfo.InvariantCulture);

        public static void SetFloat(string key, float value) => Prefs[key] = value.ToString(CultureInfo.InvariantCulture);

        public static void Save() => File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "=" + p.Value));
    }

    public enum SystemLanguage { English, Japanese, Unknown }

    public static class Application {
        internal static readonly List<string> levels = new List<string>();

        public static string loadedLevelName { get; internal set; }

        // Scenes are numbered in the order they are first loaded; -1 before any.
        public static int loadedLevel => levels.IndexOf(loadedLevelName);

        /// <summary>
        /// Only Japanese and English are told apart; every other culture gives Unknown, unlike
        /// Unity.
        /// </summary>
        public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch {
            "ja" => SystemLanguage.Japanese,
            "en" => SystemLanguage.English,
            _ => SystemLanguage.Unknown,
        };

        // The scene's objects are made by the host's part; loading destroys all that is not kept.
        public static void LoadLevel(string name) {
            foreach (var g in Engine.Scene.Where(g => !g.kept).ToList()) Object.Destroy(g);
            if (!levels.Contains(name)) levels.Add(name);
            loadedLevelName = name;
        }
    }

    public static class Screen {
        public static int width, height;

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public class GUILayoutOption {
    }

    // Layout does nothing; a button is pressed once when its label is Engine.click.
    public static class GUILayout {
        public static void BeginArea(Rect screenRect) {
        }

        public static void EndArea() {
        }

        public static void Space(float pixels) {
        }

        public static GUILayoutOption MinHeight(float minHeight) => new GUILayoutOption();

        public static bool Button(string text, params GUILayoutOption[] options) {
            if (text != Engine.click) return false;
            Engine.click = null;
            return true;
        }
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class Time {
        static readonly Stopwatch watch = Stopwatch.StartNew();
        public static float realtimeSinceStartup => (float)watch.Elapsed.TotalSeconds;
    }

    public static class Random {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Mathf {
        public const float Deg2Rad = (float)(Math.PI / 180);

        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Sin(float f) => (float)Math.Sin(f);
    }
}

// Stand-in for the Unity engine, not Unity itself: the engine's services that the game's scripts call,
// and Engine, the engine's part of running a scene, which the host (example/) drives frame by frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public enum KeyCode {
        A, B, D, E, G, H, I, J, K, L, N, R, T, U, V, W, X, Y, Return, Escape
    }

    public static class Engine {
        // The scenes the host can build, by name; a name is matched without regard to case, as in Unity.
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        public static string scene;
        public static List<GameObject> objects = new List<GameObject>();
        internal static string pending;

        // Builds the named scene in place of the loaded one and runs its first frame.
        public static void Load(string name) {
            objects = new List<GameObject>();
            scene = scenes.Keys.First(k => scenes.Comparer.Equals(k, name));
            scenes[name]();
            Frame();
        }

        // One frame on the active objects: Start once for each new script, the mouse press on the clicked
        // object, then Update; a scene load asked for takes place after it.
        public static void Frame(GameObject clicked = null, params KeyCode[] keys) {
            Input.keysDown = new HashSet<KeyCode>(keys);
            foreach (var script in Scripts().Where(s => !s.started)) {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in clicked?.GetComponents<MonoBehaviour>() ?? Enumerable.Empty<MonoBehaviour>()) {
                Call(script, "OnMouseDown");
            }
            foreach (var script in Scripts()) {
                Call(script, "Update");
            }
            Input.keysDown.Clear();
            Time.frameCount++;
            var next = pending;
            pending = null;
            if (next != null) {
                Load(next);
            }
        }

        static List<MonoBehaviour> Scripts() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

        static void Call(MonoBehaviour script, string method) {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }

    public static class Input {
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Time {
        internal static int frameCount;

        /// <summary>
        /// Every frame lasts a fixed 1/64 second here, unlike Unity, where deltaTime is the
        /// measured length of the last frame.
        /// </summary>
        public static float deltaTime => 1 / 64f;

        public static float time => frameCount * deltaTime;
    }

    public static class Random {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application {
        public static bool hasQuit;

        /// <summary>
        /// Quit only sets a flag here, unlike Unity, where a built player closes; the host checks
        /// the flag.
        /// </summary>
        public static void Quit() {
            hasQuit = true;
        }
    }

    // Assets under Resources, as the build copies them beside the program.
    public static class Resources {
        static readonly string root = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");

        public static T Load<T>(string path) where T : Object, new() =>
            File.Exists(Path.Combine(root, path + ".png")) ? new T { name = Path.GetFileName(path) } : null;

        public static T[] LoadAll<T>(string path) where T : Object, new() {
            var folder = Path.Combine(root, path);
            if (!Directory.Exists(folder)) {
                return new T[0];
            }
            return Directory.GetFiles(folder, "*.png").OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
        }
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        public static void LoadScene(string sceneName) {
            Engine.pending = sceneName;
        }
    }
}

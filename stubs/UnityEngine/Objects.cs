// Stand-in for the Unity engine, not Unity itself: the objects and components that the game's scripts
// use, with only the members they call, plus what the host (example/) needs to build a scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        public string name;
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 back => new Vector3(0, 0, -1);
    }

    public class GameObject : Object {
        public readonly Transform transform;
        public bool activeSelf = true;
        readonly List<Component> components = new List<Component>();

        // A new object stands in the scene being loaded, under parent when one is given.
        public GameObject(string name, GameObject parent = null) {
            this.name = name;
            transform = AddComponent<Transform>();
            transform.parent = parent?.transform;
            parent?.transform.children.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

        internal IEnumerable<T> GetComponents<T>() => components.OfType<T>();

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }

        // An active object of the loaded scene, children included.
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component {
        public Transform parent;
        public readonly List<Transform> children = new List<Transform>();
        public Vector3 eulerAngles;

        // A direct child, by name.
        public Transform FindChild(string name) => children.FirstOrDefault(c => c.gameObject.name == name);

        public void Rotate(Vector3 axis, float angle) {
            // Angles just add up here, going negative or past 360, unlike Unity, whose eulerAngles
            // always read from 0 to 360.
            eulerAngles = new Vector3(eulerAngles.x + axis.x * angle, eulerAngles.y + axis.y * angle, eulerAngles.z + axis.z * angle);
        }
    }

    public class MonoBehaviour : Component {
        internal bool started;
    }

    public class SpriteRenderer : Component {
        public Sprite sprite;
        public string sortingLayerName = "Default";
    }

    public class AudioSource : Component {
        // There is no sound device: what was played stays here for the host to tell, until it clears it.
        public static readonly List<AudioClip> played = new List<AudioClip>();

        /// <summary>
        /// The volume is ignored here; Unity scales the clip by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volume) {
            played.Add(clip);
        }
    }
}

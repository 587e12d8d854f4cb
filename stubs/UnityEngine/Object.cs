// A plain stand-in for the Unity engine: objects, components, messages and the frame step.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object o) => Engine.doomed.Add(o);

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

        /// <summary>
        /// Unlike Unity, this stub copies only the object's own components, shallowly and without
        /// children, and always activates the copy, while Unity clones the whole hierarchy and
        /// keeps the original's active state.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var from = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copy = new GameObject(from.name + "(Clone)") { tag = from.tag, layer = from.layer };
            foreach (var c in from.components.Skip(1))
            {
                var k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.SetActive(true);
            return original is GameObject ? copy as T : copy.GetComponent(original.GetType()) as T;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(transform = new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Unlike Unity, no OnEnable or OnDisable is sent here; only a first Awake.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.Awaken(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.Awaken(this);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(System.Type type) => components.FirstOrDefault(type.IsInstanceOfType);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation;

        public Vector3 position
        {
            // Only the parent's position is added; unlike Unity, no parent rotation or scale
            // applies.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
    }

    // Drives the frames, as Unity's player does: the example and the tests call Step once a frame.
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> doomed = new List<Object>();
        static bool loading;
        public static int frame;

        public static void Step(params KeyCode[] held)
        {
            if (SceneManager.pending != null) Load();
            Input.before = Input.held;
            Input.held = new HashSet<KeyCode>(held);
            frame++;
            Time.realtimeSinceStartup += Time.fixedDeltaTime;
            foreach (var m in Live().Where(m => !m.started))
            {
                m.started = true;
                Send(m, "Start");
            }
            if (Time.timeScale > 0)
            {
                // One FixedUpdate and one physics step per frame, where Unity runs as many as
                // elapsed time calls for, zero or more.
                Each("FixedUpdate");
                Physics2D.Simulate();
            }
            Each("Update");
            foreach (var o in doomed)
            {
                // Unlike Unity, destroying an object leaves its children in the list; they only
                // turn inactive in the hierarchy.
                if (o is GameObject g) Kill(g);
                else ((Component)o).gameObject.components.Remove((Component)o);
                o.destroyed = true;
            }
            doomed.Clear();
        }

        static void Load()
        {
            objects.ToList().ForEach(Kill);
            SceneManager.active = SceneManager.pending;
            SceneManager.pending = null;
            loading = true;
            SceneManager.scenes[SceneManager.active]();
            loading = false;
            objects.ToList().ForEach(Awaken);
        }

        static void Kill(GameObject g)
        {
            objects.Remove(g);
            g.destroyed = true;
            g.components.ForEach(c => c.destroyed = true);
        }

        static List<MonoBehaviour> Live() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.enabled).ToList();

        static void Each(string message)
        {
            foreach (var m in Live())
                if (m.started && m.enabled && m.gameObject.activeInHierarchy) Send(m, message);
        }

        // Awake: for a scene's objects once the whole scene is made, else once the object is active.
        internal static void Awaken(GameObject g)
        {
            if (loading || !g.activeInHierarchy) return;
            foreach (var m in g.components.OfType<MonoBehaviour>().Where(m => !m.awoken).ToList())
            {
                m.awoken = true;
                Send(m, "Awake");
            }
        }

        // The scripts' messages are found by name, private or public.
        internal static void Send(Component c, string message, params object[] args) =>
            c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
    }
}

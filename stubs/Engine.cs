// Stand-in for the game engine's scripting API (namespace UnityEngine): only the members that the
// game's scripts call, doing their work in plain C# so the scripts' own logic runs. The engine's
// calls of the scripts (Awake, Start, Update, trigger messages, coroutines, scene loads) are made
// by World (World.cs), which a host drives frame by frame. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // Like the engine's objects: false for null and for destroyed objects.
        public static implicit operator bool(Object exists) => exists != null && !exists.destroyed;

        public static void Destroy(Object obj) => World.pendingDestroy.Add(obj);

        public static void DontDestroyOnLoad(Object target) => AsGameObject(target).kept = true;

        // Copies the object, its children and its components' field values; references inside the copied
        // hierarchy point at the copies.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            GameObject source = AsGameObject(original);
            GameObject copy = source.CloneTree(source.name + "(Clone)", map);
            foreach (Component c in map.Values.OfType<Component>())
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(World.Instance | System.Reflection.BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object to))
                            f.SetValue(c, to);
            // Only the position is applied; the rotation argument is ignored here, while Unity's
            // Instantiate sets the copy's rotation too.
            copy.transform.position = position;
            copy.AwakeTree();
            return (T)map[original];
        }

        static GameObject AsGameObject(Object o) => o as GameObject ?? ((Component)o).gameObject;

        internal Object Copy() => (Object)MemberwiseClone();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            World.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only Awake is sent here; Unity also sends OnEnable when an object becomes active and
        /// OnDisable when it becomes inactive.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            AwakeTree();
        }

        public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T), true);
            c.gameObject = this;
            components.Add(c);
            AwakeTree();
            return c;
        }

        public static GameObject Find(string name) => World.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);

        /// <summary>
        /// Any tag matches and an absent one gives null in this stub; Unity throws for a tag that
        /// is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) => World.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);

        // Awake for behaviours not yet awoken, on this object and its children, once they are active.
        internal void AwakeTree()
        {
            if (!activeInHierarchy) return;
            foreach (var b in components.OfType<MonoBehaviour>().Where(b => !b.awoken && !b.destroyed).ToList())
            {
                b.awoken = true;
                World.Send(b, "Awake");
            }
            foreach (var child in transform.children.ToList()) child.gameObject.AwakeTree();
        }

        internal GameObject CloneTree(string name, Dictionary<Object, Object> map)
        {
            var go = new GameObject(name) { tag = tag, active = active };
            map[this] = go;
            map[transform] = go.transform;
            foreach (var c in components.Where(c => !c.destroyed))
            {
                var copy = (Component)c.Copy();
                copy.gameObject = go;
                if (copy is MonoBehaviour b) b.awoken = b.started = false;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in transform.children)
                child.gameObject.CloneTree(child.gameObject.name, map).transform.SetParent(go.transform);
            return go;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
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
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 position;
        public Vector3 forward = new Vector3(0f, 0f, 1f);

        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value);
        }

        public void SetParent(Transform p)
        {
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
        }

        // Turns forward toward the target; worldUp only sets the roll, which nothing here reads.
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 d = new Vector3(worldPosition.x - position.x, worldPosition.y - position.y, worldPosition.z - position.z);
            float length = Vector3.Distance(worldPosition, position);
            if (length > 0f) forward = new Vector3(d.x / length, d.y / length, d.z / length);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>
        /// Any name is stored; Unity's Animator only holds the parameters its controller defines
        /// and warns for others.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class Material : Object
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public void SetInt(string name, int value) => ints[name] = value;
        public int GetInt(string name) => ints.TryGetValue(name, out int value) ? value : 0;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0f, 1f, 0f);
        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        public static int Range(int min, int max) => max > min ? source.Next(min, max) : min;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => World.keysDown.Contains(key);
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go into World.Log instead of the engine's console.
        /// </summary>
        public static void Log(object message) => World.Log.Add(message?.ToString());
    }

    public static class Application
    {
        public static event Action quitting;
        /// <summary>
        /// Only raises quitting and the program goes on running, unlike a Unity player, which
        /// exits.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
        internal static void Reset() => quitting = null;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}

// Stand-in for the engine's own loop, and the host calls that drive it (the stand-in's own API, not
// the engine's): reset the world, run a frame, press a key, make a collider enter, stay in or exit a
// trigger. Messages reach the scripts as the engine sends them (OnDestroy too, when an awoken script or
// its object is destroyed), found by name whatever their access.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class World
    {
        internal const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static HashSet<KeyCode> keysNext = new HashSet<KeyCode>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static float clock;
        internal static string[] buildList = new string[0];
        internal static int? pendingLoad;

        /// <summary>What the scripts passed to Debug.Log, in order.</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>Empties the world and sets the build list (index to scene name); scene 0 is the active one, as at launch.</summary>
        public static void Reset(params string[] scenes)
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear();
            pendingDestroy.Clear();
            coroutines.Clear();
            Log.Clear();
            keysDown.Clear();
            keysNext.Clear();
            buildList = scenes;
            pendingLoad = null;
            clock = Time.deltaTime = Time.timeSinceLevelLoad = 0f;
            Cursor.visible = true;
            NetworkServer.active = false;
            Application.Reset();
            SceneManager.Reset(scenes.Length > 0 ? new Scene(scenes[0], 0) : new Scene());
        }

        /// <summary>One frame: Start for newcomers, Update, coroutines, then the end-of-frame destroys and scene load.</summary>
        public static void Frame(float deltaTime)
        {
            keysDown = keysNext;
            keysNext = new HashSet<KeyCode>();
            Time.deltaTime = deltaTime;
            Time.timeSinceLevelLoad += deltaTime;
            clock += deltaTime;
            foreach (var b in Behaviours().Where(b => !b.started))
                if (Running(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            // Only Start, Update and coroutines are run; Unity also sends OnEnable, FixedUpdate
            // and LateUpdate, which no script gets here.
            foreach (var b in Behaviours().Where(b => b.started))
                if (Running(b)) Send(b, "Update");
            foreach (var c in coroutines.ToList())
                if (!c.owner || !c.owner.gameObject.activeInHierarchy || (clock >= c.resumeAt && !Advance(c)))
                    coroutines.Remove(c);
            EndOfFrame();
        }

        /// <summary>The key reads as pressed down during the next frame.</summary>
        public static void Press(KeyCode key) => keysNext.Add(key);

        public static void Enter(Collider other, GameObject trigger) => Trigger("OnTriggerEnter", other, trigger);
        public static void Stay(Collider other, GameObject trigger) => Trigger("OnTriggerStay", other, trigger);
        public static void Exit(Collider other, GameObject trigger) => Trigger("OnTriggerExit", other, trigger);

        static void Trigger(string message, Collider other, GameObject trigger)
        {
            var own = trigger.GetComponent<Collider>();
            if (!trigger.activeInHierarchy || own == null || !own.enabled) return;
            // Only the trigger object's scripts get the message; Unity sends it to both colliders'
            // objects and needs a Rigidbody on one of them.
            foreach (var b in trigger.components.OfType<MonoBehaviour>().ToList())
                if (b) Send(b, message, other);
        }

        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo method = null;
            for (Type t = b.GetType(); t != null && method == null; t = t.BaseType)
                method = t.GetMethods(Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
            if (method == null) return;
            object result = null;
            try { result = method.Invoke(b, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            if (result is IEnumerator routine)
            {
                var c = new Coroutine { owner = b, routine = routine };
                if (Advance(c)) coroutines.Add(c);
            }
        }

        static bool Advance(Coroutine c)
        {
            if (!c.routine.MoveNext()) return false;
            c.resumeAt = clock + (c.routine.Current is WaitForSeconds wait ? wait.seconds : 0f);
            return true;
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Running(MonoBehaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

        static void EndOfFrame()
        {
            foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
            pendingDestroy.Clear();
            keysDown.Clear();
            if (pendingLoad is int index)
            {
                pendingLoad = null;
                foreach (var root in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) DestroyNow(root);
                Time.timeSinceLevelLoad = 0f;
                SceneManager.Loaded(new Scene(buildList[index], index));
            }
        }

        static void DestroyNow(Object o)
        {
            var behaviours = o is GameObject own ? own.components.OfType<MonoBehaviour>() : new[] { o as MonoBehaviour };
            // Only OnDestroy is sent; Unity first sends OnDisable to enabled scripts on the
            // object.
            foreach (var b in behaviours.Where(b => b && b.awoken).ToList()) Send(b, "OnDestroy");
            o.destroyed = true;
            if (o is GameObject g)
            {
                objects.Remove(g);
                foreach (var c in g.components) c.destroyed = true;
                foreach (var child in g.transform.children.ToList()) DestroyNow(child.gameObject);
                g.transform.SetParent(null);
            }
        }

        class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float resumeAt;
        }
    }
}

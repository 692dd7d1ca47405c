// Stand-in for the Unity engine: its player loop. The console host registers the scene builders by
// build index and calls Frame once a frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<string, int> indexes = new Dictionary<string, int>();
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        internal static int? pending;

        /// <summary>The objects of the loaded scene, inactive ones included.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects; } }

        public static void Register(int index, string name, Action build)
        {
            indexes[name] = index;
            builders[index] = build;
        }

        /// <summary>Unloads the scene (its live behaviours get OnDisable) and builds scene index.</summary>
        public static void Load(int index)
        {
            pending = null;
            foreach (MonoBehaviour b in Behaviours())
                if (b.live) Call(b, "OnDisable");
            objects.Clear();
            Application.loadedLevel = index;
            builders[index]();
        }

        /// <summary>
        /// One frame: Start for each live behaviour not yet started, then Update, then OnGUI; then
        /// the one-frame input is cleared, the frame counted and a pending level load done.
        /// </summary>
        public static void Frame()
        {
            List<MonoBehaviour> scene = Behaviours();
            foreach (MonoBehaviour b in scene)
                if (Live(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (MonoBehaviour b in scene)
                if (Live(b) && b.started) Call(b, "Update");
            foreach (MonoBehaviour b in scene)
                if (Live(b) && b.started) Call(b, "OnGUI");
            Input.mouseReleased = false;
            Input.keyReleased = KeyCode.None;
            Time.frameCount++;
            if (pending != null) Load(pending.Value);
        }

        /// <summary>OnEnable or OnDisable for each behaviour whose object was activated, deactivated or added.</summary>
        internal static void Sync()
        {
            foreach (MonoBehaviour b in Behaviours())
                if (Live(b) != b.live)
                {
                    b.live = !b.live;
                    Call(b, b.live ? "OnEnable" : "OnDisable");
                }
        }

        static bool Live(MonoBehaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            return list;
        }

        /// <summary>Like Unity, an exception in a script is logged and the frame goes on.</summary>
        static void Call(MonoBehaviour b, string method)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(b.GetType().Name + "." + method + ": " + e.InnerException);
            }
        }
    }
}

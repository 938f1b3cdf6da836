// Stand-in for the Unity engine: the running scene and its frames, as a host drives them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> Objects = new List<GameObject>();
        public static string[] LayerNames = new string[32];
        public static Action<string> Loader;
        public static bool QuitRequested;
        internal static string pendingScene;

        static List<GameObject> destroyed = new List<GameObject>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static void Start(string scene)
        {
            QuitRequested = false;
            Input.held.Clear();
            pendingScene = scene;
            LoadPendingScene();
        }

        internal static void Destroy(GameObject obj)
        {
            destroyed.Add(obj);
        }

        public static void Frame(float deltaTime, params KeyCode[] keys)
        {
            Time.deltaTime = deltaTime;
            Input.heldBefore = Input.held;
            Input.held = keys.ToList();
            // Picks scripts by activeSelf alone, so a script under a hidden parent still runs;
            // Unity runs it only when the object is active in the hierarchy.
            List<MonoBehaviour> scripts = Objects.Where(o => o.activeSelf)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => started.Add(s)).ToList())
            {
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                Call(script, "Update");
            }
            Triggers();
            Objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            LoadPendingScene();
        }

        // Drops the running scene and has the host build the one that was asked for.
        public static void LoadPendingScene()
        {
            if (pendingScene == null)
            {
                return;
            }
            string scene = pendingScene;
            pendingScene = null;
            Objects.Clear();
            destroyed.Clear();
            started.Clear();
            touching.Clear();
            Loader(scene);
        }

        static void Triggers()
        {
            List<Collider> colliders = Objects.Where(o => o.activeSelf)
                .Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    (Collider, Collider) pair = (colliders[i], colliders[j]);
                    if (Overlap(colliders[i], colliders[j]))
                    {
                        now.Add(pair);
                        if (!touching.Contains(pair))
                        {
                            Enter(colliders[i], colliders[j]);
                            Enter(colliders[j], colliders[i]);
                        }
                    }
                }
            }
            touching = now;
        }

        /// <summary>
        /// A plain sphere test on every pair, unlike Unity, which sends OnTriggerEnter only when a
        /// collider is a trigger, one side has a Rigidbody and the layers may collide.
        /// </summary>
        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position + -1f * b.transform.position;
            float reach = a.radius + b.radius;
            return d.x * d.x + d.y * d.y + d.z * d.z < reach * reach;
        }

        static void Enter(Collider collider, Collider other)
        {
            foreach (MonoBehaviour script in collider.gameObject.components.OfType<MonoBehaviour>())
            {
                Call(script, "OnTriggerEnter", other);
            }
        }

        // Unity calls these by name, private or public.
        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            script.GetType().GetMethod(method, flags)?.Invoke(script, args);
        }
    }
}

// Stand-in for the Unity engine (not Unity's code): the player's frame loop, which runs the
// scene's scripts as the Unity player does, and the engine's static services.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Each frame: Awake and Start of what became active, triggers, Update, coroutines, then the
    /// objects whose Destroy time has come are removed.
    /// </summary>
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public float until;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static int frame;
        /// <summary>Every line printed since the scene was emptied.</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>Runs the frames of the given number of seconds.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0; n--)
            {
                Frame();
            }
        }

        /// <summary>Empties the scene and PlayerPrefs, and starts time again at 0.</summary>
        public static void Clear()
        {
            scene.Clear();
            routines.Clear();
            awoken.Clear();
            started.Clear();
            touching.Clear();
            Log.Clear();
            PlayerPrefs.values.Clear();
            frame = 0;
            Time.time = 0;
        }

        internal static void Print(string text)
        {
            string line = Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " " + text;
            Log.Add(line);
            Console.WriteLine(line);
        }

        internal static List<T> Active<T>()
        {
            return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();
        }

        static void Call(MonoBehaviour behaviour, string method, params object[] args)
        {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Step(new Routine { owner = owner, body = body });
        }

        static void Step(Routine routine)
        {
            routines.Remove(routine);
            if (routine.body.MoveNext())
            {
                routine.frame = frame;
                routine.until = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0f);
                routines.Add(routine);
            }
        }

        static bool Gone(GameObject g)
        {
            return g.destroyAt <= Time.time + 1e-4f || g.transform.parent != null && Gone(g.transform.parent.gameObject);
        }

        static void Frame()
        {
            Time.time = ++frame * Time.deltaTime;
            List<MonoBehaviour> behaviours = Active<MonoBehaviour>();
            // Here Awake waits for the next frame and runs in the same pass as Start. Unity calls
            // Awake at once when an active object gets the component or is instantiated.
            foreach (MonoBehaviour b in behaviours.Where(awoken.Add).ToList())
            {
                Call(b, "Awake");
            }
            foreach (MonoBehaviour b in behaviours.Where(started.Add).ToList())
            {
                Call(b, "Start");
            }

            // A trigger fires on both objects when their colliders start to overlap.
            List<Collider> colliders = Active<Collider>();
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider a in colliders)
            {
                foreach (Collider b in colliders)
                {
                    Vector3 d = a.transform.position - b.transform.position;
                    float reach = a.radius + b.radius;
                    // Here any two overlapping colliders fire OnTriggerEnter. Unity fires it only
                    // when one collider is a trigger and one of the objects has a Rigidbody.
                    if (a != b && d.sqrMagnitude <= reach * reach && now.Add((a, b)) && !touching.Contains((a, b)))
                    {
                        foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList())
                        {
                            Call(m, "OnTriggerEnter", b);
                        }
                    }
                }
            }
            touching = now;

            foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && b.gameObject.activeInHierarchy))
            {
                Call(b, "Update");
            }
            // The coroutines of an inactive or destroyed object stop.
            foreach (Routine r in routines.ToList())
            {
                if (!r.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(r);
                }
                else if (frame > r.frame && Time.time >= r.until - 1e-4f)
                {
                    Step(r);
                }
            }
            foreach (GameObject g in scene.Where(Gone).ToList())
            {
                g.removed = true;
                scene.Remove(g);
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// This stub uses a fixed 0.02 s step, whereas in Unity deltaTime is the measured length of
        /// the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Print(Convert.ToString(message, CultureInfo.InvariantCulture));
        }
    }

    public static class Application
    {
        /// <summary>The bundle identifier of the player settings; a placeholder here.</summary>
        public static string identifier => "com.example.bossfight";

        /// <summary>
        /// This stub only prints the URL, whereas Unity's OpenURL hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url)
        {
            Engine.Print("open URL " + url);
        }
    }

    /// <summary>Kept in memory, for one run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) ? (int)value : 0;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) ? (string)value : "";
        }
    }
}

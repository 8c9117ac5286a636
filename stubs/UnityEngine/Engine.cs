// Plain stand-in for the Unity engine, so the game's scripts run outside it: the engine's loop
// that a host drives frame by frame, with time, input, the log and quitting.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's loop. A host registers a builder for each scene's build index, loads one and
    /// runs frames; lifecycle methods are found by name, private ones included, as the engine does.
    /// </summary>
    public static class Engine
    {
        internal struct Pending
        {
            public MonoBehaviour script;
            public string method;
            public double due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static double time;
        internal static int activeScene = -1;
        internal static int? pendingScene;
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();

        /// <summary>
        /// Set by Application.Quit: the host should end.
        /// </summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>
        /// The objects in play, in the order they were made.
        /// </summary>
        public static IEnumerable<GameObject> Objects => objects.Where(o => !o.dying).ToList();

        public static void RegisterScene(int buildIndex, Action build)
        {
            builders[buildIndex] = build;
        }

        /// <summary>
        /// A left press at that screen point in the next frame.
        /// </summary>
        public static void PressMouse(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.pressed = true;
        }

        /// <summary>
        /// One frame of that many seconds: a pending scene is built, new scripts on active objects
        /// wake, each starts before its first Update, every active and enabled script updates, then
        /// the due Invokes run.
        /// </summary>
        public static void Frame(float seconds)
        {
            if (pendingScene is int index)
            {
                pendingScene = null;
                Clear(o => !Root(o).persistent);
                activeScene = index;
                builders[index]();
            }
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;

            var scripts = Scripts();
            foreach (var script in scripts.Where(s => !s.awoken && s.gameObject.activeInHierarchy))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (var script in scripts.Where(s => s.awoken && !s.started && Runs(s)))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts.Where(s => s.started && Runs(s)))
                Call(script, "Update");
            foreach (var pending in invokes.Where(p => p.due <= time).OrderBy(p => p.due).ToList())
            {
                invokes.Remove(pending);
                Call(pending.script, pending.method);
            }
            Clear(o => o.dying);
            Input.pressed = false;
        }

        public static void SendApplicationPause(bool pause)
        {
            foreach (var script in Scripts())
                Call(script, "OnApplicationPause", pause);
        }

        /// <summary>
        /// A fresh start of the program: every object is gone, time runs at normal speed.
        /// </summary>
        public static void Reset()
        {
            Clear(o => true);
            activeScene = -1;
            pendingScene = null;
            time = 0;
            Time.timeScale = 1;
            QuitRequested = false;
            Input.pressed = false;
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Runs(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;

        static GameObject Root(GameObject o) => o.transform.parent == null ? o : Root(o.transform.parent.gameObject);

        static void Clear(Predicate<GameObject> leaving)
        {
            foreach (var o in objects.Where(o => leaving(o)))
                o.dying = true;
            invokes.RemoveAll(p => p.script.gameObject.dying);
            objects.RemoveAll(o => o.dying);
        }

        internal static void Call(MonoBehaviour script, string methodName, params object[] args)
        {
            if (script.gameObject.dying)
                return;
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, args.Select(a => a.GetType()).ToArray(), null);
            try
            {
                method?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                // The engine logs a script's exception and goes on with the frame.
                Debug.Log(e.InnerException);
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// The frame's length times timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }

        public static float timeScale = 1;
    }

    public static class Debug
    {
        /// <summary>
        /// To standard error, as a player's log.
        /// </summary>
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.QuitRequested = true;
        }
    }

    public static class Input
    {
        internal static bool pressed;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
    }
}

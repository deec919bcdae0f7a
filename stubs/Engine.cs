// Stand-in for the Unity player: the loaded scene, the frame loop (Start, Update, coroutines, OnGUI, then
// Destroy and LoadScene at the end of the frame), and what the engine reports to the host that shows it.
// The host in example/ adds the scenes, which it builds by name, and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static string sceneToLoad;
        internal static string click;

        public static string scene;                                            // the loaded scene's name
        public static readonly List<string> buttons = new List<string>();    // GUI buttons drawn in the last frame
        public static readonly List<string> reported = new List<string>();   // sounds, addresses, vibration
        public static bool quit;

        class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float resume;
        }

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // the loaded scene's objects go and the named scene is built
        public static void LoadScene(string name)
        {
            objects = new List<GameObject>();
            destroyed.Clear();
            coroutines.Clear();
            buttons.Clear();
            scene = name;
            scenes[name]();
        }

        // takes an object and its children out of the scene: a prefab, to be instantiated, or what was destroyed
        public static void Prefab(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (Transform child in prefab.transform.children) { Prefab(child.gameObject); }
        }

        // components on the scene's active objects, enabled ones only
        public static IEnumerable<T> Active<T>()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>())
                .Where(c => !(c is Behaviour behaviour) || behaviour.enabled).ToList();
        }

        // the host clicks the GUI button with this label in the next frame
        public static void Click(string label)
        {
            click = label;
        }

        internal static void Report(string what)
        {
            reported.Add(what);
        }

        public static void Run(float seconds)
        {
            // Time.deltaTime is a fixed 0.02 in this stub, unlike Unity, where it is the measured
            // length of the last frame, so Run(1) is always 50 frames.
            for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime) && !quit; frame++) { Frame(); }
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            IEnumerable<MonoBehaviour> behaviours = Active<MonoBehaviour>(); // what is made during the frame starts next frame
            // Only Start is called on new behaviours here; Unity also calls Awake and OnEnable,
            // which this stub never calls.
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                if (Call(behaviour, "Start") is IEnumerator routine) { Resume(new Coroutine { owner = behaviour, routine = routine }); }
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.activeInHierarchy && b.enabled)) { Call(behaviour, "Update"); }
            foreach (Coroutine coroutine in coroutines.Where(c => c.resume <= Time.time).ToList())
            {
                coroutines.Remove(coroutine);
                if (objects.Contains(coroutine.owner.gameObject)) { Resume(coroutine); }
            }
            buttons.Clear();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.activeInHierarchy && b.enabled)) { Call(behaviour, "OnGUI"); }
            click = null;

            foreach (GameObject gameObject in destroyed)
            {
                Prefab(gameObject);
                if (gameObject.transform.parent != null) { gameObject.transform.parent.children.Remove(gameObject.transform); }
            }
            destroyed.Clear();
            if (sceneToLoad != null)
            {
                string name = sceneToLoad;
                sceneToLoad = null;
                LoadScene(name);
            }
        }

        static void Resume(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext()) { return; }
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.resume = Time.time + (wait != null ? wait.seconds : 0f);
            coroutines.Add(coroutine);
        }

        static object Call(MonoBehaviour behaviour, string name)
        {
            string key = behaviour.GetType().FullName + "." + name;
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                methods[key] = method;
            }
            try
            {
                return method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; } = 0.02f; // a fixed step
        public static float time { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // at the end of the frame
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }
    }
}

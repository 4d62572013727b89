// Stands in for Unity's player loop (not Unity itself): the host registers scene builders by
// build index, boots one and runs frames. Also Time, Application and SceneManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Builders of the scenes by build index; each makes its scene's objects.
        /// </summary>
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static bool quit;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static int activeScene;
        internal static int pendingScene = -1;
        static readonly List<Timer> timers = new List<Timer>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<MonoBehaviour> building;
        static double clock;
        static int frame;

        class Timer
        {
            public MonoBehaviour owner;
            public double due;
            public float repeat;
            public int frame;
            public Action run;
        }

        /// <summary>
        /// Starts as a fresh install: no objects, no saved preferences, time running.
        /// </summary>
        public static void Boot(int scene)
        {
            PlayerPrefs.ints.Clear();
            Time.timeScale = 1f;
            clock = 0;
            frame = 0;
            quit = false;
            Load(scene);
        }

        /// <summary>
        /// One frame of the given length: Start where due, Update, then due invokes and coroutines,
        /// then a requested scene load.
        /// </summary>
        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            var live = new List<MonoBehaviour>();
            foreach (var gameObject in Active())
            {
                foreach (var component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        live.Add(behaviour);
                    }
                }
            }
            foreach (var behaviour in live)
            {
                if (Running(behaviour) && !behaviour.started)
                {
                    Wake(behaviour.gameObject);
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (var behaviour in live)
            {
                if (Running(behaviour) && behaviour.started)
                {
                    Send(behaviour, "Update");
                }
            }
            for (Timer next = Due(); next != null; next = Due())
            {
                timers.Remove(next);
                if (next.repeat >= 0f)
                {
                    next.due += next.repeat;
                    timers.Add(next);
                }
                next.run();
            }
            if (pendingScene >= 0)
            {
                Load(pendingScene);
            }
        }

        static Timer Due()
        {
            // Only a destroyed owner drops its timers, so a coroutine keeps running while its
            // object is inactive, whereas Unity stops a coroutine when its object is deactivated.
            timers.RemoveAll(timer => timer.owner.destroyed);
            Timer next = null;
            foreach (var timer in timers)
            {
                if (timer.due <= clock && timer.frame <= frame && (next == null || timer.due < next.due))
                {
                    next = timer;
                }
            }
            return next;
        }

        static void Load(int scene)
        {
            pendingScene = -1;
            new List<GameObject>(roots).ForEach(Object.Destroy);
            timers.Clear();
            activeScene = scene;
            building = new List<MonoBehaviour>();
            scenes[scene]();
            var built = building;
            building = null;
            built.ForEach(behaviour => Wake(behaviour.gameObject));
        }

        /// <summary>
        /// The objects active in the hierarchy, parents before their children.
        /// </summary>
        internal static List<GameObject> Active()
        {
            var active = new List<GameObject>();
            roots.ForEach(root => AddActive(root, active));
            return active;
        }

        static void AddActive(GameObject gameObject, List<GameObject> active)
        {
            if (gameObject.activeSelf)
            {
                active.Add(gameObject);
                gameObject.transform.children.ForEach(child => AddActive(child.gameObject, active));
            }
        }

        static bool Running(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Calls Awake on the object's behaviours that are active and have not had it; while a scene
        /// is being built, after the whole scene is.
        /// </summary>
        internal static void Wake(GameObject gameObject)
        {
            foreach (var component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour && !behaviour.awoken)
                {
                    if (building != null)
                    {
                        building.Add(behaviour);
                    }
                    else if (Running(behaviour))
                    {
                        behaviour.awoken = true;
                        Send(behaviour, "Awake");
                    }
                }
            }
            new List<Transform>(gameObject.transform.children).ForEach(child => Wake(child.gameObject));
        }

        internal static void Send(MonoBehaviour behaviour, string message)
        {
            var key = (behaviour.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
            {
                for (var type = behaviour.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    method = type.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                }
                methods[key] = method;
            }
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal static void Schedule(MonoBehaviour owner, float delay, float repeat, int frames, Action run)
        {
            timers.Add(new Timer { owner = owner, due = clock + delay, repeat = repeat, frame = frame + frames, run = run });
        }

        /// <summary>
        /// Runs the coroutine to its next yield; WaitForSeconds or null resume it on a later frame.
        /// </summary>
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
                Schedule(owner, wait, -1f, 1, () => Step(owner, routine));
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }

        public static void LoadLevel(int index)
        {
            Engine.pendingScene = index;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.pendingScene = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Engine.activeScene };
        }
    }
}

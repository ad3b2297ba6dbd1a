// Stand-in for the Unity engine (not the engine itself): the frame loop and scene loading. The
// host (the example, a test) registers a builder per scene name and runs one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double until;
            public int frame;
        }

        /// <summary>
        /// The host's scenes: each builder creates a scene's objects when SceneManager loads it.
        /// </summary>
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        /// <summary>
        /// Set by Application.Quit.
        /// </summary>
        public static bool quitRequested;

        /// <summary>
        /// Every error logged and every exception a script threw, as the engine's console keeps them.
        /// </summary>
        public static List<string> errors = new List<string>();

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Routine> routines = new List<Routine>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static string activeScene = string.Empty;
        internal static string pendingScene;
        internal static double time;
        internal static int frame;

        private static Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        /// <summary>
        /// Runs one frame in the engine's order: Awake, Start, Update, the coroutines, the deferred
        /// destroys, then a pending scene load.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            frame++;
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.awoken && b && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.awoken && !b.started && Runs(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && Runs(b))
                    Send(b, "Update");
            }
            foreach (Routine r in routines.ToArray())
            {
                if (r.frame != frame && routines.Contains(r) && Ready(r))
                    Resume(r);
            }
            DestroyQueued();
            if (pendingScene != null)
                LoadPending();
        }

        /// <summary>
        /// A click on a button: it invokes onClick only while the button's object is active and the
        /// button is enabled and interactable.
        /// </summary>
        public static bool Click(UI.Button button)
        {
            if (!button || !button.gameObject.activeInHierarchy || !button.enabled || !button.interactable)
                return false;
            try
            {
                button.onClick.Invoke();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
            return true;
        }

        /// <summary>
        /// The window gains or loses the focus: OnApplicationFocus and OnApplicationPause go to
        /// every active behaviour.
        /// </summary>
        public static void Focus(bool hasFocus)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.awoken && Runs(b))
                {
                    Send(b, "OnApplicationFocus", hasFocus);
                    Send(b, "OnApplicationPause", !hasFocus);
                }
            }
        }

        /// <summary>
        /// Empties the scene, including the objects kept across loads, for a fresh start.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components)
                    c.destroyed = true;
            }
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            destroyQueue.Clear();
            kept.Clear();
            errors.Clear();
            activeScene = string.Empty;
            pendingScene = null;
            quitRequested = false;
            time = 0;
            Input.mousePosition = Vector3.zero;
            Input.mouseButtons = new bool[3];
            Input.touches = new Touch[0];
        }

        internal static void Resume(Routine r)
        {
            r.frame = frame;
            bool more;
            try
            {
                more = r.steps.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            if (r.steps.Current is WaitForSeconds)
                r.until = time + ((WaitForSeconds)r.steps.Current).seconds;
        }

        // null and WaitForFixedUpdate wait one frame, WaitForSeconds the frames' time, a WWW its load.
        private static bool Ready(Routine r)
        {
            object wait = r.steps.Current;
            if (wait is WaitForSeconds)
                return time >= r.until;
            if (wait is WWW)
                return ((WWW)wait).isDone;
            return true;
        }

        private static bool Runs(MonoBehaviour b)
        {
            return b && b.enabled && b.gameObject.activeInHierarchy;
        }

        private static void Send(MonoBehaviour b, string message, params object[] args)
        {
            Type type = b.GetType();
            string key = type.FullName + "." + message;
            if (!messages.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (candidate.Name == message && candidate.GetParameters().Length == args.Length)
                            m = candidate;
                    }
                }
                messages[key] = m;
            }
            if (m == null)
                return;
            try
            {
                m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        private static void DestroyQueued()
        {
            foreach (Object o in destroyQueue.ToArray())
            {
                if (o is GameObject)
                    DestroyTree((GameObject)o);
                else if (o is Component && !o.destroyed)
                {
                    var c = (Component)o;
                    c.destroyed = true;
                    c.go.components.Remove(c);
                    behaviours.Remove(c as MonoBehaviour);
                    routines.RemoveAll(r => r.owner == (object)c);
                }
            }
            destroyQueue.Clear();
        }

        private static void DestroyTree(GameObject go)
        {
            if (go.destroyed)
                return;
            foreach (Transform child in go.transform)
                DestroyTree(child.gameObject);
            go.transform.SetParentLocal(null);
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                behaviours.Remove(c as MonoBehaviour);
            }
            routines.RemoveAll(r => r.owner.go == go);
            objects.Remove(go);
            kept.Remove(go);
        }

        internal static List<GameObject> Roots()
        {
            return objects.FindAll(go => go.transform.parent == null);
        }

        /// <summary>
        /// Every root object not kept by DontDestroyOnLoad goes, then the builder of the new scene
        /// runs. A name with no builder is an error, and the scene stays.
        /// </summary>
        private static void LoadPending()
        {
            string name = pendingScene;
            pendingScene = null;
            if (!scenes.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject go in Roots())
            {
                if (!kept.Contains(go))
                    DestroyTree(go);
            }
            activeScene = name;
            scenes[name]();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get { return EngineHost.activeScene; } }

        public GameObject[] GetRootGameObjects()
        {
            return EngineHost.Roots().ToArray();
        }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The load happens at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            EngineHost.pendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene();
        }
    }
}

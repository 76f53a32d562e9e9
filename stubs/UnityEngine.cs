// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): objects and components,
// the frame loop, scene loading, PlayerPrefs, Input, Time, Debug and Application, with only the
// members that the game's scripts and the host call. Engine, at the bottom, is the stand-in's own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool marked, destroyed;

        public static implicit operator bool(Object obj) { return (object)obj != null && !obj.destroyed; }

        public static void Destroy(Object obj) { Engine.Mark(obj); }

        public static void DontDestroyOnLoad(Object obj) { ((obj as Component)?.gameObject ?? (GameObject)obj).keep = true; }

        public static T[] FindObjectsOfType<T>()
        {
            return Engine.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToArray();
        }

        public static T FindObjectOfType<T>() { return FindObjectsOfType<T>().FirstOrDefault(); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true, keep;
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            Engine.objects.Add(this);
            foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                AddComponent(type);
        }

        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            // Only Awake runs when an object becomes active; Unity also sends OnEnable on
            // activation and OnDisable on deactivation, and this stub sends neither.
            if (!was && activeInHierarchy) Engine.Wake(this);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (transform != null) Engine.Wake(this);
            return component;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            object[] args = value == null ? new object[0] : new[] { value };
            bool found = components.ToList().Aggregate(false, (any, c) => Engine.Call(c, methodName, args) | any);
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Engine.time + time)); }

        public void StartCoroutine(IEnumerator routine)
        {
            // Returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine that
            // StopCoroutine can take; here a routine ends only when it finishes or its owner is
            // destroyed.
            if (routine.MoveNext()) Engine.coroutines.Add((this, routine));
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// These are plain, independent fields: moving a parent or setting rotation leaves child
        /// positions and localRotation unchanged, unlike Unity, where world and local values follow
        /// each other through the hierarchy.
        /// </summary>
        public Quaternion rotation = Quaternion.identity, localRotation = Quaternion.identity;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta, pivot = new Vector2(0.5f, 0.5f);

        public void GetLocalCorners(Vector3[] corners)
        {
            float left = -pivot.x * sizeDelta.x, bottom = -pivot.y * sizeDelta.y;
            corners[0] = new Vector3(left, bottom, 0);
            corners[1] = new Vector3(left, bottom + sizeDelta.y, 0);
            corners[2] = new Vector3(left + sizeDelta.x, bottom + sizeDelta.y, 0);
            corners[3] = new Vector3(left + sizeDelta.x, bottom, 0);
        }
    }

    /// <summary>
    /// There is no physics: colliders never touch anything and a Rigidbody's velocity never moves
    /// it, so contacts come only from messages sent by hand.
    /// </summary>
    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject { get; private set; }
        public Collision(GameObject other) { gameObject = other; }
    }

    public class Rigidbody : Component { public Vector3 velocity; }

    public class ConfigurableJoint : Component { public Rigidbody connectedBody; }

    public class ScriptableObject : Object { }

    public class AsyncOperation
    {
        public float progress { get; internal set; }
        public bool allowSceneActivation = true;
        internal bool isDone;
        internal int sceneIndex;
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.loadedLevel; } }
        public static void LoadLevel(string name) { Engine.RequestLoad(Engine.IndexOf(name), name); }
        public static void LoadLevel(int index) { Engine.RequestLoad(index, "#" + index); }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            // Progress starts at 0.9, and the scene switches at the end of the frame unless
            // allowSceneActivation is cleared first; Unity loads over several frames, with
            // progress rising from 0 toward 0.9.
            return Engine.loading = new AsyncOperation { progress = 0.9f, sceneIndex = Engine.IndexOf(name) };
        }

        public static void OpenURL(string url) { Engine.Print("Open URL: " + url); }

        public static void Quit()
        {
            Engine.Print("Application quit");
            // This only stops Engine.Run and the host's read loop; no OnApplicationQuit message is
            // sent, whereas Unity sends one before quitting.
            Engine.quit = true;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and are gone when the program ends, where Unity saves them to
        /// disk between runs.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return values.TryGetValue(key, out object v) ? (int)v : 0; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        static void Set(string key, object value)
        {
            values[key] = value;
            Engine.Print("PlayerPrefs " + key + " = " + value);
        }

        internal static void DeleteAll() { values.Clear(); }
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        /// <summary>
        /// Returns the set value at once, with no smoothing, and 0 for an axis never set, where
        /// Unity throws for an axis name its input settings lack.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
    }

    public enum KeyCode { None, Space }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// Every frame lasts exactly Step, 0.02 s before scaling, where Unity's deltaTime is the
        /// measured length of the last frame.
        /// </summary>
        public static float deltaTime { get { return (float)(Engine.Step * timeScale); } }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print(message?.ToString()); }
        public static void LogError(object message) { Engine.Print("Error: " + message); }
    }

    public class SerializeField : Attribute { }
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
    public class CreateAssetMenuAttribute : Attribute { }

    /// <summary>
    /// The stand-in's own part, for the host and the tests: the build order of scenes, stepping the
    /// frames, the player's input, and starting afresh. Unity's API has no names for these.
    /// </summary>
    public static class Engine
    {
        public const double Step = 0.02;
        public static readonly List<string> Log = new List<string>();
        public static bool quit;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static double time;
        internal static int loadedLevel, nextLevel = -1;
        internal static AsyncOperation loading;
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static Action nextFrame;
        static bool building;

        public static void AddScene(string name, Action build) { scenes.Add((name, build)); }
        public static void SetAxis(string axisName, float value) { Input.axes[axisName] = value; }
        public static void SetKey(KeyCode key, bool held) { if (held) Input.keys.Add(key); else Input.keys.Remove(key); }

        /// <summary>Everything goes, as at a fresh start of the game: objects, saved values, input, time and the ad SDKs' state.</summary>
        public static void Reset()
        {
            loading = null;
            nextLevel = -1;
            objects.ToList().ForEach(Mark);
            EndOfFrame();
            invokes.Clear();
            coroutines.Clear();
            Input.axes.Clear();
            Input.keys.Clear();
            PlayerPrefs.DeleteAll();
            Log.Clear();
            time = 0;
            Time.timeScale = 1;
            quit = false;
            nextFrame = null;
            GoogleMobileAds.Api.RewardBasedVideoAd.instance = null;
            Advertisements.Advertisement.isInitialized = false;
        }

        /// <summary>Builds the scene of this name, or build index 0, as the first scene of the run.</summary>
        public static void Start(string scene = null) { Build(scene == null ? 0 : IndexOf(scene)); }

        public static void Run(double seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Step) && !quit; i++) Frame();
        }

        /// <summary>An active object of this name, else an inactive one.</summary>
        public static GameObject Find(string name)
        {
            return objects.Where(go => go.name == name).OrderBy(go => !go.activeInHierarchy).FirstOrDefault();
        }

        public static void Frame()
        {
            foreach (MonoBehaviour mb in Live().Where(mb => !mb.started))
            {
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (MonoBehaviour mb in Live().Where(mb => mb.started)) Call(mb, "Update");
            time += Step * Time.timeScale;
            foreach (var invoke in invokes.Where(i => i.due <= time + 1e-6).ToList())
            {
                invokes.Remove(invoke);
                if (!invoke.target.marked) Call(invoke.target, invoke.method);
            }
            Action answers = nextFrame;
            nextFrame = null;
            answers?.Invoke();
            foreach (var co in coroutines.ToList())
            {
                // Only an AsyncOperation holds a routine back; any other yielded value resumes it
                // on the next frame, even where Unity would wait out a WaitForSeconds.
                if (co.routine.Current is AsyncOperation op && !op.isDone) continue;
                if (co.owner.marked || !co.routine.MoveNext()) coroutines.Remove(co);
            }
            EndOfFrame();
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return objects.ToList().Where(go => go.activeInHierarchy && !go.marked)
                .SelectMany(go => go.components.OfType<MonoBehaviour>().ToList()).Where(mb => mb.awoken && !mb.marked);
        }

        static void EndOfFrame()
        {
            foreach (GameObject go in objects.ToList())
            {
                foreach (Component c in go.components.Where(c => c.marked)) c.destroyed = true;
                go.components.RemoveAll(c => c.destroyed);
                if (!go.marked) continue;
                go.destroyed = true;
                go.transform.parent = null;
                objects.Remove(go);
            }
            if (loading != null && loading.allowSceneActivation)
            {
                loading.progress = 1;
                loading.isDone = true;
                nextLevel = loading.sceneIndex;
                loading = null;
            }
            if (nextLevel < 0) return;
            int index = nextLevel;
            nextLevel = -1;
            objects.Where(go => go.transform.parent == null && !go.keep).ToList().ForEach(Mark);
            EndOfFrame();
            Build(index);
        }

        static void Build(int index)
        {
            loadedLevel = index;
            Print("Scene loaded: " + scenes[index].name);
            int first = objects.Count;
            building = true;
            scenes[index].build();
            building = false;
            objects.Skip(first).ToList().ForEach(Wake);
        }

        internal static void Wake(GameObject go)
        {
            if (building || !go.activeInHierarchy || go.marked) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().Where(mb => !mb.awoken).ToList())
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            go.transform.children.ToList().ForEach(child => Wake(child.gameObject));
        }

        internal static void Mark(Object obj)
        {
            obj.marked = true;
            if (obj is GameObject go)
            {
                go.components.ForEach(Mark);
                go.transform.children.ForEach(child => Mark(child.gameObject));
            }
        }

        internal static int IndexOf(string name)
        {
            return scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
        }

        internal static void RequestLoad(int index, string name)
        {
            if (index < 0 || index >= scenes.Count) Debug.LogError("Scene '" + name + "' couldn't be loaded");
            else nextLevel = index;
        }

        /// <summary>An SDK's answer that arrives on the next frame, as it would from the network.</summary>
        internal static void Later(Action answer) { nextFrame += answer; }

        internal static void Print(string line)
        {
            Console.WriteLine(line);
            Log.Add(line);
        }

        /// <summary>Calls the named method, private ones included, as Unity's messages do; false where there is none.</summary>
        internal static bool Call(object target, string method, params object[] args)
        {
            var key = (target.GetType(), method, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = target.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            if (m == null) return false;
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Print(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
    }
}

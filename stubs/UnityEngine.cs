// Stand-in of the Unity engine (namespace UnityEngine): only the types and members that the game's
// scripts call, and Host, which plays the engine's player loop for the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        /// <summary>Copies the object with its components' fields and its children into the scene.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = original.Copy(original.name + "(Clone)");
            Host.Wake();
            return copy;
        }

        /// <summary>Deferred: the object goes at the end of the frame.</summary>
        public static void Destroy(Object obj) => Host.doomed.Add((GameObject)obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only sets the flag. Behaviours that first become active here get Awake at the next
        /// Host.Wake, not during this call as in Unity, and no OnEnable or OnDisable is ever sent.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Awake for the new component waits for the next Host.Wake (the next frame or an
        /// Instantiate), whereas Unity runs it inside AddComponent.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// The Transform is not in the components list, so GetComponent&lt;Transform&gt;() gives
        /// null here, unlike Unity, which returns the object's transform.
        /// </summary>
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method, public or private, on every behaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no component has is passed over silently, while Unity by default logs
            // an error when a message has no receiver.
            foreach (Component component in components.ToArray())
            {
                Host.Call(component, methodName, value);
            }
        }

        /// <summary>An active object by name, or by a "Parent/Child" path from a root object.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (GameObject root in Host.objects.Where(o => o.name == path[0] && (path.Length == 1 || o.transform.parent == null)))
            {
                Transform found = root.transform;
                for (int i = 1; i < path.Length && found != null; i++)
                {
                    found = found.Find(path[i]);
                }
                if (found != null && found.gameObject.activeInHierarchy)
                {
                    return found.gameObject;
                }
            }
            return null;
        }

        internal GameObject Copy(string copyName)
        {
            GameObject copy = new GameObject(copyName) { tag = tag, activeSelf = activeSelf };
            copy.transform.localPosition = transform.localPosition;
            foreach (Component component in components)
            {
                // MemberwiseClone copies fields shallowly, so a field on the copy that pointed
                // into the original's own hierarchy still points at the original, whereas Unity's
                // Instantiate redirects such references to the copy.
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                Transform child = transform.GetChild(i);
                Transform childCopy = child.gameObject.Copy(child.name).transform;
                childCopy.SetParent(copy.transform);
                childCopy.localPosition = child.localPosition;
            }
            return copy;
        }

        internal void Remove()
        {
            while (transform.childCount > 0)
            {
                transform.GetChild(0).gameObject.Remove();
            }
            transform.SetParent(null);
            destroyed = true;
            components.ForEach(component => component.destroyed = true);
            Host.objects.Remove(this);
            Host.invocations.RemoveAll(invocation => invocation.target.destroyed);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Clone() => (Component)MemberwiseClone();
    }

    /// <summary>Position only: no rotation or scale.</summary>
    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>A child by name, active or not.</summary>
        public Transform Find(string childName) => children.Find(child => child.name == childName);

        /// <summary>Keeps the world position.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        public void Translate(Vector3 translation) => localPosition += translation;
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        /// <summary>Counts scaled time; a repeat rate of 0 fires once.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Host.invocations.Add(new Host.Invocation { target = this, method = methodName, due = Host.time + time, rate = repeatRate });
    }

    public class ScriptableObject : Object { }

    public class Sprite : Object { }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { LeftArrow, RightArrow, P }

    public static class Input
    {
        internal static KeyCode[] held = { }, down = { };

        public static bool GetKey(KeyCode key) => held.Contains(key) || down.Contains(key);

        /// <summary>
        /// Takes a KeyCode enum name in any letter case and throws on anything else, so Unity key
        /// names such as "left" fail here although Unity accepts them.
        /// </summary>
        public static bool GetKeyDown(string name) => down.Contains(Enum.Parse<KeyCode>(name, true));
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        /// <summary>Excludes its upper bound.</summary>
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);

        /// <summary>Includes both ends.</summary>
        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (maxInclusive - minInclusive) * generator.Next(0x1000001) / 0x1000000;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Only raises quitting, and the host goes on running frames, whereas Unity's Quit shuts
        /// the player down.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    /// <summary>
    /// The art is not in the repository: a missing asset is a blank placeholder named after the last
    /// part of its path, the same one for each load, and not in the scene.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object, new()
        {
            if (!assets.TryGetValue(path, out Object asset))
            {
                asset = assets[path] = new T { name = path.Substring(path.LastIndexOf('/') + 1) };
                Host.objects.Remove(asset as GameObject);
            }
            return (T)asset;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Collider2D
    {
        public GameObject gameObject;
    }

    /// <summary>
    /// Not Unity's: what the engine does around the scripts. The host registers the code that builds
    /// each scene, and runs frames with the keys that are held and that went down in them. Physics is
    /// not simulated: the host sends OnCollisionEnter2D and OnTriggerEnter2D itself.
    /// </summary>
    public static class Host
    {
        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<Invocation> invocations = new List<Invocation>();
        private static readonly HashSet<MonoBehaviour> awake = new HashSet<MonoBehaviour>();
        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string scene, sceneToLoad;
        internal static double time;

        public static void AddScene(string name, Action build) => scenes[name] = build;

        /// <summary>
        /// Start for new behaviours, Update, the invokes that fall due, then the objects destroyed in
        /// the frame go and a scene asked for is loaded.
        /// </summary>
        public static void Frame(float seconds, KeyCode[] held = null, KeyCode[] down = null)
        {
            Input.held = held ?? new KeyCode[0];
            Input.down = down ?? new KeyCode[0];
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            Wake();
            foreach (MonoBehaviour behaviour in Behaviours().Where(started.Add))
            {
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(started.Contains))
            {
                Call(behaviour, "Update");
            }
            for (Invocation next; (next = invocations.Where(i => i.due <= time).OrderBy(i => i.due).FirstOrDefault()) != null;)
            {
                next.due += next.rate;
                if (next.rate <= 0)
                {
                    invocations.Remove(next);
                }
                Call(next.target, next.method);
            }
            doomed.ForEach(gameObject => gameObject.Remove());
            doomed.Clear();
            if (sceneToLoad != null)
            {
                objects.ToList().ForEach(gameObject => gameObject.Remove());
                scene = sceneToLoad;
                sceneToLoad = null;
                scenes[scene]();
                Wake();
            }
        }

        internal static void Wake()
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(awake.Add))
            {
                Call(behaviour, "Awake");
            }
        }

        private static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>As in Unity, an exception in a script is logged and the frame goes on.</summary>
        internal static void Call(Component target, string method, object value = null)
        {
            MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                found?.Invoke(target, found.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}

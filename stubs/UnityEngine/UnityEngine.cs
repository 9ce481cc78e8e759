// Stands in for the Unity engine: core part (namespaces UnityEngine and UnityEngine.Events).
// This is not Unity's code; it was written from the calls made in src/ so that src/ compiles and runs outside Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        WindowsPlayer = 2,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public static class Application
    {
        public static bool isPlaying { get; set; } = true;
        public static bool isEditor { get; set; }
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static string persistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "persistent");
        public static string streamingAssetsPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "StreamingAssets");
        public static string dataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Data");
    }

    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            if (obj == null || obj.destroyed)
            {
                return;
            }
            GameObject gameObject = obj as GameObject;
            MonoBehaviour behaviour = obj as MonoBehaviour;
            if (gameObject != null)
            {
                gameObject.DestroyTree();
            }
            else if (behaviour != null)
            {
                behaviour.destroyed = true;
                behaviour.gameObject.components.Remove(behaviour);
                MonoBehaviour.live.Remove(behaviour);
                behaviour.SendMessageTo("OnDestroy");
            }
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            scene.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    if (!t.gameObject.activeSelf)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                T found = component as T;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                MonoBehaviour.live.Add(behaviour);
                behaviour.SendMessageTo("Awake");
            }
            return component;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject gameObject in scene)
            {
                if (gameObject.name == name && gameObject.activeInHierarchy)
                {
                    return gameObject;
                }
            }
            return null;
        }

        internal void DestroyTree()
        {
            List<GameObject> tree = new List<GameObject>();
            CollectTree(tree);
            transform.SetParent(null);
            foreach (GameObject gameObject in tree)
            {
                gameObject.destroyed = true;
                scene.Remove(gameObject);
                foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
                {
                    behaviour.destroyed = true;
                    MonoBehaviour.live.Remove(behaviour);
                }
            }
            foreach (GameObject gameObject in tree)
            {
                foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
                {
                    behaviour.SendMessageTo("OnDestroy");
                }
            }
        }

        private void CollectTree(List<GameObject> tree)
        {
            tree.Add(this);
            foreach (Transform child in transform.children)
            {
                child.gameObject.CollectTree(tree);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get { return gameObject != null ? gameObject.name : base.name; }
            set
            {
                if (gameObject != null)
                {
                    gameObject.name = value;
                }
                else
                {
                    base.name = value;
                }
            }
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform()
        {
        }

        public Transform parent { get; private set; }

        public void SetParent(Transform parent)
        {
            if (this.parent != null)
            {
                this.parent.children.Remove(this);
            }
            this.parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }

        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.children.Find(child => child.gameObject.name == part);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }
    }

    public class MonoBehaviour : Component
    {
        internal static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        private bool started;

        public static void RunFrame()
        {
            MonoBehaviour[] snapshot = live.ToArray();
            foreach (MonoBehaviour behaviour in snapshot)
            {
                if (!behaviour.started && behaviour.IsRunning)
                {
                    behaviour.started = true;
                    behaviour.SendMessageTo("Start");
                }
            }
            foreach (MonoBehaviour behaviour in snapshot)
            {
                if (behaviour.started && behaviour.IsRunning)
                {
                    behaviour.SendMessageTo("Update");
                }
            }
        }

        private bool IsRunning => !destroyed && !gameObject.destroyed && gameObject.activeInHierarchy;

        internal void SendMessageTo(string message)
        {
            MethodInfo method = FindMessage(GetType(), message);
            if (method != null)
            {
                ((Action)Delegate.CreateDelegate(typeof(Action), this, method))();
            }
        }

        // Walks the BaseType chain: GetMethod does not return a base class's private methods.
        private static MethodInfo FindMessage(Type type, string message)
        {
            MethodInfo method;
            if (!messages.TryGetValue((type, message), out method))
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    MethodInfo candidate = t.GetMethod(message, flags, null, Type.EmptyTypes, null);
                    if (candidate != null && candidate.ReturnType == typeof(void))
                    {
                        method = candidate;
                    }
                }
                messages[(type, message)] = method;
            }
            return method;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string name, string text)
        {
            this.name = name;
            this.text = text;
        }

        public string text { get; }
    }

    public class AssetBundle : Object
    {
        private readonly List<KeyValuePair<string, string>> entries;

        private AssetBundle(string name, List<KeyValuePair<string, string>> entries)
        {
            this.name = name;
            this.entries = entries;
        }

        public bool isStreamedSceneAssetBundle =>
            entries.Count > 0 && entries.TrueForAll(entry => entry.Key.EndsWith(".unity", StringComparison.Ordinal));

        public static AssetBundle LoadFromFile(string path)
        {
            string content;
            try
            {
                content = File.ReadAllText(path, Encoding.UTF8);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException
                || e is NotSupportedException || e is System.Security.SecurityException)
            {
                return null;
            }
            List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
            foreach (string rawLine in content.Split('\n'))
            {
                string line = rawLine.TrimEnd('\r');
                string trimmed = line.Trim();
                int equals = line.IndexOf('=');
                if (trimmed.Length == 0 || trimmed.StartsWith("#") || equals < 0)
                {
                    continue;
                }
                entries.Add(new KeyValuePair<string, string>(line.Substring(0, equals).Trim(), line.Substring(equals + 1)));
            }
            return new AssetBundle(Path.GetFileName(path), entries);
        }

        public Object LoadAsset(string name)
        {
            if (name == "AssetBundleManifest")
            {
                return new AssetBundleManifest(entries);
            }
            foreach (KeyValuePair<string, string> entry in entries)
            {
                if (entry.Key == name)
                {
                    return new TextAsset(entry.Key, entry.Value);
                }
            }
            return null;
        }
    }

    public class AssetBundleManifest : Object
    {
        private readonly Dictionary<string, string[]> dependencies = new Dictionary<string, string[]>();

        internal AssetBundleManifest(IEnumerable<KeyValuePair<string, string>> entries)
        {
            name = "AssetBundleManifest";
            foreach (KeyValuePair<string, string> entry in entries)
            {
                if (!dependencies.ContainsKey(entry.Key))
                {
                    dependencies[entry.Key] = entry.Value.Split(',').Select(d => d.Trim()).Where(d => d.Length > 0).ToArray();
                }
            }
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            string[] list;
            if (assetBundleName != null && dependencies.TryGetValue(assetBundleName, out list))
            {
                return (string[])list.Clone();
            }
            return new string[0];
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            if (call != null)
            {
                listeners.Add(call);
            }
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

// Stand-in for Unity's scene objects (Object, GameObject, Component, Transform, MonoBehaviour) and,
// in Engine, for the player loop that Unity runs itself: Start once, Update every frame, deferred
// Destroy and scene loads at the end of the frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only prefabs from Resources.Load can be copied here, while Unity can instantiate any
        /// Object. As in Unity, the copy's name gets "(Clone)".
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject prefab = original as GameObject;
            if (prefab == null || prefab.build == null)
                throw new ArgumentException("Only a prefab from Resources.Load can be instantiated here.");
            GameObject copy = new GameObject(prefab.name + "(Clone)");
            prefab.build(copy);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Removal waits for the end of Engine.Frame, as in Unity, but only GameObjects are
            // accepted here; Unity can also destroy a single component.
            Engine.destroyed.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in GameObject.live.ToArray())
            {
                if (go is T)
                    found.Add(go as T);
                found.AddRange(go.GetComponents<T>());
            }
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal Action<GameObject> build;
        internal bool kept;
        List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        internal GameObject(string name, Action<GameObject> build)
        {
            this.name = name;
            this.build = build;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            (component as MonoBehaviour)?.call("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Object
        {
            List<T> all = GetComponents<T>();
            return all.Count > 0 ? all[0] : null;
        }

        public List<T> GetComponents<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
                if (component is T)
                    found.Add(component as T);
            return found;
        }

        public List<T> GetComponentsInChildren<T>() where T : Object
        {
            List<T> found = GetComponents<T>();
            for (int i = 0; i < transform.childCount; i++)
                found.AddRange(transform.GetChild(i).gameObject.GetComponentsInChildren<T>());
            return found;
        }

        public void SendMessage(string methodName)
        {
            // With no receiver nothing happens here, while Unity logs an error by default.
            foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
                behaviour.call(methodName);
        }

        public static GameObject Find(string name)
        {
            // Matches the exact name only; Unity's Find also takes a slash-separated path and
            // skips inactive objects.
            return live.Find(go => go.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return live.Find(go => go.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Object
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        List<Transform> children = new List<Transform>();

        public int childCount { get { return children.Count; } }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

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

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        internal void call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(this, null);
        }
    }

    /// <summary>The engine's player loop, which Unity runs by itself and the example calls here.</summary>
    public static class Engine
    {
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static string levelToLoad;

        public static void Frame()
        {
            Input.beginFrame();
            MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour behaviour in behaviours)
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.call("Start");
                }
            foreach (MonoBehaviour behaviour in behaviours)
                behaviour.call("Update");

            foreach (GameObject go in destroyed)
                remove(go);
            destroyed.Clear();
            if (levelToLoad != null)
            {
                foreach (GameObject go in GameObject.live.ToArray())
                    if (go.transform.parent == null && !go.kept)
                        remove(go);
                Application.loadedLevelName = levelToLoad;
                levelToLoad = null;
                Debug.Log("Scene loaded: " + Application.loadedLevelName);
            }
        }

        /// <summary>Empties the scene, as a fresh start of the player would.</summary>
        public static void NewScene()
        {
            GameObject.live.Clear();
            destroyed.Clear();
            levelToLoad = null;
            Application.loadedLevelName = string.Empty;
            Application.hasQuit = false;
            Time.timeScale = 1;
        }

        static void remove(GameObject go)
        {
            go.transform.parent = null;
            foreach (Transform t in go.GetComponentsInChildren<Transform>())
                GameObject.live.Remove(t.gameObject);
        }
    }
}

// Stand-in for the Unity engine's objects and components (UnityEngine): only the members that
// src/ and the start call. The real engine can't run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // The first active match in the current scene, or null.
        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.all.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class GameObject : Object
    {
        // Stand-in only: the objects of the current scene, in the order they were made.
        public static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            // Of the component types passed, only RectTransform counts, to pick the transform;
            // Unity adds each type as a component.
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            all.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Matches the exact name only; Unity's Find also takes a path with '/' through parents.
        /// </summary>
        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(go => go.activeInHierarchy && go.name == name);
        }

        /// <summary>
        /// Only sets the flag; Unity also sends OnEnable or OnDisable here.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method on every component that has it, private or not; logs when none has.
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
            {
                received |= component.Receive(methodName, value);
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + ": no receiver on " + name);
            }
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Calls a message method by name, as the engine does; an exception in it is logged.
        internal bool Receive(string message, object value)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return false;
            }
            try
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (Exception e)
            {
                e = e.InnerException ?? e;
                Debug.LogError(e.GetType().Name + ": " + e.Message);
            }
            return true;
        }
    }

    public class MonoBehaviour : Component
    {
        // The messages that the player loop has already sent once: Awake and Start.
        internal readonly HashSet<string> called = new HashSet<string>();
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localScale = Vector3.one;
        public Vector3 localPosition;

        public Transform parent
        {
            get { return parentTransform; }
            // Keeps localPosition, so the world position follows the new parent; Unity keeps the
            // world position when parent is assigned.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Vector3 position
        {
            // Sums local positions, ignoring parent scale, unlike Unity.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}

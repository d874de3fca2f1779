// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour) with only the members that the game's scripts and the Host call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public Object() { }

        public Object(string name) { objectName = name; }

        /// <summary>A copy named "name(Clone)"; a GameObject copy is placed in the scene at position.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (original is GameObject)
            {
                // Only a new GameObject holding a Transform is made, and rotation is ignored;
                // components and children are not copied, unlike Unity, which clones the whole
                // hierarchy.
                GameObject copy = new GameObject(original.name + "(Clone)");
                copy.transform.position = position;
                Engine.Change(copy.name, "made at " + position);
                return copy;
            }
            // A component is copied alone and still points at the same gameObject, unlike Unity,
            // which clones the component's whole GameObject.
            Object clone = (Object)original.MemberwiseClone();
            clone.name = original.name + "(Clone)";
            return clone;
        }

        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly List<GameObject> children = new List<GameObject>();
        internal GameObject parent;
        bool active = true;

        public GameObject(string name) : base(name)
        {
            AddComponent<Transform>();
        }

        public Transform transform { get { return GetComponent<Transform>(); } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (value == active) return;
            bool wasActive = activeInHierarchy;
            active = value;
            Engine.Change(name, value ? "on" : "off");
            if (!wasActive && activeInHierarchy) Engine.Enabled(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null) Engine.Added(behaviour);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T) return (T)(object)component;
            }
            return default(T);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        /// <summary>
        /// position is a plain field, so moving a parent leaves its children where they were,
        /// unlike Unity's Transform.
        /// </summary>
        public Vector3 position;

        public Transform parent { get { return gameObject.parent == null ? null : gameObject.parent.transform; } }

        public void SetParent(Transform newParent)
        {
            if (gameObject.parent != null) gameObject.parent.children.Remove(gameObject);
            gameObject.parent = newParent.gameObject;
            newParent.gameObject.children.Add(gameObject);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled) return;
                isEnabled = value;
                Engine.Change(name, GetType().Name + (value ? " enabled" : " disabled"));
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Starts the IEnumerator method of that name and runs it to its first yield.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            return Engine.StartCoroutine(this, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutine(this, methodName);
        }
    }
}

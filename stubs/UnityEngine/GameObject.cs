// Stand-in of the Unity engine: only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            all.Add(this);
            transform = (Transform)Attach(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (Type type in components.Where(t => t != typeof(RectTransform)))
                AddComponent(type);
        }

        Component Attach(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(required.type.IsInstanceOfType))
                    AddComponent(required.type);
            Component component = Attach(type);
            Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
                if (found == null)
                    found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        // Awake runs once, when the object is first active in the hierarchy.
        internal void Wake()
        {
            if (!activeInHierarchy)
                return;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
                if (!script.awoken)
                {
                    script.awoken = true;
                    Host.Call(script, "Awake");
                }
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.Wake();
        }

        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
                received |= Host.Call(script, methodName, value);
            if (!received)
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        internal void Remove()
        {
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.Remove();
            transform.parent?.children.Remove(transform);
            all.Remove(this);
            foreach (Component component in components)
                component.destroyed = true;
            destroyed = true;
        }

        // Copies the object with its children and components, fields and all; nothing wakes yet.
        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(name) { activeSelf = false };
            copy.components.Clear();
            foreach (Component component in components)
            {
                var clone = (Component)component.Copy();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script)
                    script.awoken = script.started = false;
                copy.components.Add(clone);
            }
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.children = new List<Transform>();
            copy.transform.parentTransform = null;
            foreach (Transform child in transform.children)
                child.gameObject.Clone(copy.transform);
            copy.transform.SetParent(parent, false);
            copy.activeSelf = activeSelf;
            return copy;
        }
    }
}

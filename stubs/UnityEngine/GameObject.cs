// Stand-in for the Unity engine: GameObject, its components and Find.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Runtime.objects.Add(this);
        }

        /// <summary>Adding a RectTransform replaces the Transform, as a UI object's is.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is RectTransform rect)
            {
                components[components.IndexOf(transform)] = rect;
                rect.parent = transform.parent;
                rect.children.AddRange(transform.children);
                transform.parent?.children.Insert(transform.parent.children.IndexOf(transform), rect);
                transform.parent?.children.Remove(transform);
                transform = rect;
                return component;
            }
            components.Add(component);
            return component;
        }

        /// <summary>The first component of type T, or null when there is none.</summary>
        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public void SetActive(bool value)
        {
            // Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
            // object's scripts.
            activeSelf = value;
        }

        /// <summary>Only active objects, by exact name.</summary>
        public static GameObject Find(string name)
        {
            // This stub matches a name containing '/' as a plain name, while Unity reads it as a
            // path through the hierarchy.
            foreach (GameObject gameObject in Runtime.objects)
            {
                if (gameObject.name == name && gameObject.activeInHierarchy)
                {
                    return gameObject;
                }
            }
            return null;
        }
    }
}

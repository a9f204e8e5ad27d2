// Stand-in for the Unity engine: Component, Transform, RectTransform and MonoBehaviour.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; internal set; }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 offsetMin;
        public Vector2 offsetMax;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Calls the named parameterless method of this component after time seconds of
        /// game time, unless its object was destroyed first.</summary>
        public void Invoke(string methodName, float time)
        {
            Runtime.ScheduleInvoke(this, methodName, time);
        }
    }
}

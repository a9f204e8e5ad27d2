// Stand-in for the Unity engine: UnityEngine.Object, with Instantiate and Destroy as Unity does them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Clones a GameObject, its components (field values copied) and its children
        /// under parent. The clone is named original.name + "(Clone)" and is active.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject clone = Clone(source, parent, source.name + "(Clone)");
            clone.SetActive(true);
            return clone as T;
        }

        static GameObject Clone(GameObject source, Transform parent, string cloneName)
        {
            GameObject clone = new GameObject(cloneName);
            if (source.transform is RectTransform)
            {
                clone.AddComponent<RectTransform>();
            }
            foreach (Component component in source.components)
            {
                if (component is Transform)
                {
                    continue;
                }
                Component copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                copy.started = false;
                clone.components.Add(copy);
            }
            clone.transform.SetParent(parent);
            clone.SetActive(source.activeSelf);
            foreach (Transform child in new List<Transform>(source.transform.children))
            {
                Clone(child.gameObject, clone.transform, child.gameObject.name);
            }
            return clone;
        }

        /// <summary>The object goes at the end of the frame; until then Find still sees it.</summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj is GameObject gameObject)
            {
                Runtime.ScheduleDestroy(gameObject, t);
            }
        }
    }
}

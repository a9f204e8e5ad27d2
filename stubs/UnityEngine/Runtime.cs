// Stand-in for the Unity engine: the player loop. The host calls Step to run one frame of 0.1 s
// game time: Start once before a component's first Update, Update on active objects, due Invokes,
// then the objects destroyed this frame. A script's exception is logged and the frame goes on.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Runtime
    {
        public const float FrameTime = 0.1f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour target, string method, float due, long order)> invokes = new List<(MonoBehaviour, string, float, long)>();
        static readonly List<(GameObject target, float due)> destroys = new List<(GameObject, float)>();
        static long invokeCount;
        static bool sceneLoadPending;

        /// <summary>Game time in seconds since the scene was built.</summary>
        public static float time { get; private set; }

        /// <summary>What the scripts threw, for the host to show.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        /// <summary>Set by the host: builds the scene anew when SceneManager.LoadScene is called.</summary>
        public static Action sceneBuilder;

        /// <summary>Whether an Invoke or a delayed Destroy is still to come.</summary>
        public static bool pending
        {
            get { return invokes.Count > 0 || destroys.Count > 0; }
        }

        /// <summary>Forgets every object and pending call and restarts game time.</summary>
        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            destroys.Clear();
            time = 0;
            sceneLoadPending = false;
        }

        public static void Step()
        {
            List<MonoBehaviour> behaviours = ActiveBehaviours();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, "Update");
                }
            }
            time += FrameTime;
            invokes.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.order.CompareTo(b.order));
            while (invokes.Count > 0 && invokes[0].due <= time + 0.0001f)
            {
                var invoke = invokes[0];
                invokes.RemoveAt(0);
                if (!invoke.target.gameObject.destroyed)
                {
                    Call(invoke.target, invoke.method);
                }
            }
            foreach (var destroy in destroys.ToArray())
            {
                if (destroy.due <= time + 0.0001f)
                {
                    destroys.Remove(destroy);
                    Remove(destroy.target);
                }
            }
            if (sceneLoadPending)
            {
                Clear();
                sceneBuilder();
            }
        }

        internal static void LoadScene()
        {
            sceneLoadPending = true;
        }

        /// <summary>As Unity does, an Invoke of a method the script doesn't have is logged as an error.</summary>
        internal static void ScheduleInvoke(MonoBehaviour target, string method, float delay)
        {
            if (Method(target, method) == null)
            {
                errors.Add(new MissingMethodException("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called."));
                return;
            }
            invokes.Add((target, method, time + delay, invokeCount++));
        }

        internal static void ScheduleDestroy(GameObject target, float delay)
        {
            destroys.Add((target, time + delay));
        }

        static void Remove(GameObject gameObject)
        {
            if (gameObject.destroyed)
            {
                return;
            }
            gameObject.destroyed = true;
            objects.Remove(gameObject);
            gameObject.transform.SetParent(null);
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                Remove(child.gameObject);
            }
            invokes.RemoveAll(invoke => invoke.target.gameObject == gameObject);
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (Component component in gameObject.components)
                    {
                        if (component is MonoBehaviour behaviour)
                        {
                            behaviours.Add(behaviour);
                        }
                    }
                }
            }
            return behaviours;
        }

        static MethodInfo Method(MonoBehaviour target, string method)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
        }

        static void Call(MonoBehaviour target, string method)
        {
            MethodInfo info = Method(target, method);
            if (info == null)
            {
                return;
            }
            try
            {
                info.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                errors.Add(e.InnerException);
            }
        }
    }
}

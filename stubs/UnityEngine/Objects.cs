// Plain stand-in for the Unity engine, so the game's scripts run outside it: objects, components
// and the transform hierarchy, with only the members the scripts and the console host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// The object leaves its scene at the end of the frame and gets no more messages.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).Die();
        }

        /// <summary>
        /// The object and its children survive scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).persistent = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool dying, persistent;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal void Die()
        {
            dying = true;
            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).gameObject.Die();
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// As the engine's serializer does, a new script's public arrays and lists start empty,
        /// never null.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                var type = field.FieldType;
                if (field.GetValue(component) != null)
                    continue;
                if (type.IsArray)
                    field.SetValue(component, Array.CreateInstance(type.GetElementType(), 0));
                else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                    field.SetValue(component, Activator.CreateInstance(type));
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// This object first, then its active children depth-first.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            var found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
            {
                var child = transform.GetChild(i).gameObject;
                if (child.activeSelf)
                    found = child.GetComponentInChildren<T>();
            }
            return found;
        }

        /// <summary>
        /// Calls the named method on every script of this object.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(script, methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// Runs the named method of this script after that many seconds of scaled time.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { script = this, method = methodName, due = Engine.time + time });
        }

        public bool IsInvoking()
        {
            return Engine.invokes.Exists(pending => pending.script == this);
        }
    }

    /// <summary>
    /// Positions are kept relative to the parent, so children move with it; rotation turns only
    /// the object itself.
    /// </summary>
    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Vector3 local;
        Vector3 angles;

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get => parent == null ? local : parent.position + local;
            set => local = parent == null ? value : value - parent.position;
        }

        public Vector3 eulerAngles => angles;

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            var world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            angles = new Vector3(Wrap(angles.x + xAngle), Wrap(angles.y + yAngle), Wrap(angles.z + zAngle));
        }

        static float Wrap(float degrees)
        {
            return (degrees % 360 + 360) % 360;
        }
    }
}

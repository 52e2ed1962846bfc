// Stand-in for the Unity engine, not Unity's code: objects, components, Instantiate/Destroy, Find and
// SendMessage, with only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// A live copy of the prefab at the position, its components holding the prefab's public field
        /// values, lists and arrays copied.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in original.components)
            {
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object v = f.GetValue(c);
                    if (v is Array a) v = a.Clone();
                    else if (v is IList) v = Activator.CreateInstance(v.GetType(), v);
                    f.SetValue(n, v);
                }
                n.gameObject = copy;
                copy.components.Add(n);
            }
            foreach (Component c in copy.components) Engine.Call(c, "Awake");
            return copy;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(GameObject obj) => obj.destroyed = true;

        public static void DontDestroyOnLoad(GameObject obj) => obj.kept = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, kept;
        readonly bool live;

        /// <summary>A live object of the scene.</summary>
        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool live)
        {
            this.name = name;
            this.live = live;
            if (live) Engine.Objects.Add(this);
        }

        /// <summary>A template that is not live, for Instantiate.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (live) Engine.Call(c, "Awake");
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method of that name, public or not, on every script of the object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName, value);
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.FirstOrDefault(o => o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Objects.Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position);
        }

        /// <summary>Turns the position and the rotation by angle degrees about the axis through point.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
    }
}

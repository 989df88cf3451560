// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): only the members the game's scripts call, doing the
// engine's plain work. The scene and the frames are run by Host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum HideFlags { None = 0, DontSave = 52 }

    public class Object
    {
        public string name { get; set; }
        public HideFlags hideFlags { get; set; }
        internal bool destroyed;

        public static void Destroy(Object obj) { Host.Destroy(obj); }

        public static T Instantiate<T>(T original) where T : Object { return Host.Instantiate(original); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public sealed class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; private set; }

        /// <summary>
        /// Rotate only adds each angle to a stored sum, and eulerAngles cannot be set from outside;
        /// Unity's Transform composes a rotation, lets eulerAngles be set and reports it within 0
        /// to 360 degrees.
        /// </summary>
        public void Rotate(Vector3 eulers) { eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        public Transform transform { get; internal set; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = AddComponent<Transform>();
            if (inScene) Host.Register(this);
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (value) Host.Awaken(this);
        }

        public static GameObject Find(string name) { return Host.Find(name); }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Host.Register(c);
            if (c is MonoBehaviour m) Host.Awaken(m);
            return c;
        }
    }
}

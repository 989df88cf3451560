// Stand-in for the part of the Unity engine that loads a scene and runs its frames. Only the
// host (the example and the tests) calls these members; the game's scripts never do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Host
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Component> framed = new List<Component>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<Type, MethodInfo[]> messages = new Dictionary<Type, MethodInfo[]>();
        static bool loading;

        /// <summary>Exceptions thrown by the scripts' messages; the engine logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static IReadOnlyList<GameObject> Objects { get { return scene; } }

        /// <summary>Empties the scene and the clock, as a fresh start of the player does.</summary>
        public static void Reset()
        {
            foreach (var go in scene) go.inScene = false;
            scene.Clear();
            framed.Clear();
            toDestroy.Clear();
            Errors.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
        }

        /// <summary>Builds a scene: Awake reaches the active scripts once every field is wired.</summary>
        public static void Load(Action build)
        {
            loading = true;
            try { build(); }
            finally { loading = false; }
            foreach (var go in scene.ToList()) Awaken(go);
        }

        /// <summary>An object outside the scene, to be cloned with Instantiate.</summary>
        public static GameObject Prefab(string name) { return new GameObject(name, false); }

        /// <summary>One frame of the given length: Start, Update, FixedUpdate with physics, then the destroys.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            StartNew();
            var live = framed.OfType<MonoBehaviour>().ToList();
            foreach (var m in live)
                if (Runs(m) && m.started) Send(m, 2);
            foreach (var body in framed.OfType<Rigidbody2D>().Where(b => b.gameObject.activeSelf).ToList())
            {
                var p = body.transform.position;
                body.transform.position = new Vector3(p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
            }
            foreach (var m in live)
                if (Runs(m) && m.started) Send(m, 3);
            foreach (var obj in toDestroy.ToList())
            {
                if (obj is GameObject go) { scene.Remove(go); go.inScene = false; framed.RemoveAll(c => c.gameObject == go); }
                if (obj is Component c2 && c2.gameObject != null) { c2.gameObject.components.Remove(c2); framed.Remove(c2); }
            }
            toDestroy.Clear();
        }

        // Start reaches each script that is new since the last frame, before anything else runs.
        static void StartNew()
        {
            foreach (var m in framed.OfType<MonoBehaviour>().ToList())
                if (Runs(m) && !m.started) { m.started = true; Send(m, 1); }
        }

        /// <summary>A tap on an object: the event system hands it to the object's pointer handlers
        /// in its Update, after the new scripts' Start.</summary>
        public static bool Tap(GameObject target)
        {
            StartNew();
            bool ready = target.inScene && target.activeSelf && target.GetComponent<Collider2D>() != null
                && Camera.main != null && Camera.main.GetComponent<Physics2DRaycaster>() != null
                && scene.Any(g => g.activeSelf && g.GetComponent<EventSystem>() != null && g.GetComponent<StandaloneInputModule>() != null);
            if (!ready) return false;
            foreach (var handler in target.components.OfType<IPointerDownHandler>().ToList())
                if (!(handler is Behaviour b) || b.enabled) Catch(() => handler.OnPointerDown(new PointerEventData()));
            return true;
        }

        internal static void Register(GameObject go) { scene.Add(go); }

        // The components that frames reach: the scripts and the bodies that velocity moves.
        internal static void Register(Component c)
        {
            if (c.gameObject.inScene && (c is Rigidbody2D || (c is MonoBehaviour && c.GetType().Assembly != typeof(Host).Assembly))) framed.Add(c);
        }

        internal static GameObject Find(string name)
        {
            return scene.FirstOrDefault(g => g.activeSelf && !g.destroyed && g.name == name);
        }

        internal static void Awaken(GameObject go)
        {
            foreach (var m in go.components.OfType<MonoBehaviour>().ToList()) Awaken(m);
        }

        internal static void Awaken(MonoBehaviour m)
        {
            if (loading || m.awoken || !m.gameObject.inScene || !m.gameObject.activeSelf) return;
            m.awoken = true;
            Send(m, 0);
        }

        internal static void Destroy(Object obj)
        {
            if (obj == null) return;
            obj.destroyed = true;
            if (obj is GameObject go) foreach (var c in go.components) c.destroyed = true;
            toDestroy.Add(obj);
        }

        internal static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject source) return Clone(source) as T;
            if (original is Component comp) return Clone(comp.gameObject).components[comp.gameObject.components.IndexOf(comp)] as T;
            var copy = (Object)Activator.CreateInstance(original.GetType(), true);
            copy.name = original.name + "(Clone)";
            return (T)copy;
        }

        // The clone gets fresh components holding copies of the original's fields (the scripts'
        // public ones, the engine's all), with references to the original pointed at the clone.
        static GameObject Clone(GameObject source)
        {
            var clone = new GameObject(source.name + "(Clone)", false);
            clone.components.Clear();
            var map = new Dictionary<object, object> { { source, clone } };
            foreach (var c in source.components)
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = clone;
                clone.components.Add(copy);
                map[c] = copy;
            }
            for (int i = 0; i < source.components.Count; i++)
            {
                var from = source.components[i];
                for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (t == typeof(MonoBehaviour) || (t.Assembly != typeof(Host).Assembly && !f.IsPublic)) continue;
                        var value = f.GetValue(from);
                        if (value != null && map.TryGetValue(value, out var mapped)) value = mapped;
                        else if (value is Array array) value = array.Clone();
                        f.SetValue(clone.components[i], value);
                    }
            }
            clone.transform = clone.GetComponent<Transform>();
            clone.inScene = true;
            scene.Add(clone);
            foreach (var c in clone.components) Register(c);
            Awaken(clone);
            return clone;
        }

        static bool Runs(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeSelf && m.gameObject.inScene; }

        static readonly string[] names = { "Awake", "Start", "Update", "FixedUpdate" };

        static void Send(MonoBehaviour m, int message)
        {
            if (!messages.TryGetValue(m.GetType(), out var methods))
            {
                methods = names.Select(n => FindMessage(m.GetType(), n)).ToArray();
                messages[m.GetType()] = methods;
            }
            if (methods[message] != null) Catch(() => methods[message].Invoke(m, null));
        }

        static MethodInfo FindMessage(Type type, string name)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null) return method;
            }
            return null;
        }

        static void Catch(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException tie && tie.InnerException != null) e = tie.InnerException;
                Errors.Add(e);
                Console.WriteLine("Exception: " + e);
            }
        }
    }
}

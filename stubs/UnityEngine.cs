// Stand-in for the Unity engine's scripting runtime (UnityEngine): objects and components in the
// current scene, Unity's messages found by name, frames, coroutines, Instantiate and scene loading.
// Unity cannot run here; nothing is rendered and there is no physics. The host (the example and the
// tests) builds each scene's objects in code and runs frames through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)Instantiate((Object)original, position, rotation);

        /// <summary>Copies the object with its children and components; fields that pointed at the
        /// original's own parts point at the copy's.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            var copy = Engine.Copy(original as GameObject ?? ((Component)original).gameObject, map, null);
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is object v && map.TryGetValue(v, out var mine))
                            f.SetValue(c, mine);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.AwakeAll();
            return (Object)map[original];
        }

        public static void Destroy(Object o)
        {
            o.destroyed = true;
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            var g = (GameObject)o;
            foreach (var child in g.transform.children.ToList())
                Destroy(child.gameObject);
            g.transform.parent = null;
            g.components.ForEach(k => k.destroyed = true);
            Engine.objects.Remove(g);
        }

        public static T FindObjectOfType<T>() where T : Object
            => Engine.Live().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";

        /// <summary>A prefab is kept out of the scene: it gets no messages and Find does not see it.</summary>
        public GameObject(string name = "GameObject", bool prefab = false)
        {
            this.name = name;
            components.Add(new RectTransform { gameObject = this });
            if (!prefab)
                Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            Engine.AwakeAll();
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.AwakeAll();
            return c;
        }

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var g = new GameObject(type.ToString());
            g.AddComponent<Renderer>();
            g.AddComponent<Collider>();
            return g;
        }

        public void SendMessage(string name, SendMessageOptions options) => SendMessage(name, null, options);

        /// <summary>Calls the named method on every script of the object, if the object is active.</summary>
        public void SendMessage(string name, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (activeInHierarchy)
                components.ToList().ForEach(c => Engine.Send(c, name, value));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;

        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public void SendMessage(string name, object value, SendMessageOptions options) => gameObject.SendMessage(name, value, options);

        internal virtual Component Copy()
        {
            var c = (Component)MemberwiseClone();
            c.awoken = c.started = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Routine { owner = this, body = routine });
        public static void print(object message) => Console.WriteLine(message);
    }

    /// <summary>Position relative to the parent; the rotation and scale are the object's own.</summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;
        internal List<Transform> children = new List<Transform>();
        Transform up;

        public Transform parent
        {
            get => up;
            set
            {
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Vector3 position
        {
            get => up == null ? localPosition : up.position + localPosition;
            set => localPosition = up == null ? value : value - up.position;
        }

        public void Translate(Vector3 translation) => position = position + rotation * translation;
        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            rotation = Quaternion.Euler(-(float)(Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI),
                (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }
    }

    /// <summary>Every object's transform is a RectTransform here, so UI scripts find theirs.</summary>
    public class RectTransform : Transform { }

    /// <summary>The host's side of the engine: scene builders, frames and a clean start.</summary>
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public int frame;
        }

        /// <summary>The current scene's objects.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static bool building;
        static int frame;
        static double time, fixedTime;

        /// <summary>What a scene file would hold: build makes the scene's objects when it loads.</summary>
        public static void Register(string scene, Action build) => builders[scene] = build;

        public static void Reset()
        {
            objects.Clear();
            builders.Clear();
            routines.Clear();
            SceneManager.Reset();
            PlayerPrefs.DeleteAll();
            Social.Reset();
            Time.timeScale = 1;
            Input.mousePosition = Vector3.zero;
            Input.touching = false;
            Screen.width = 1080;
            Application.systemLanguage = SystemLanguage.English;
            Application.openedURLs.Clear();
            RenderSettings.skybox = null;
            NativeShare.shared = null;
            frame = 0;
            time = fixedTime = 0;
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Frame();
        }

        /// <summary>0.02 s of game time times Time.timeScale: a pending scene load, Start, FixedUpdate
        /// for each 0.02 s of game time, Update, then the coroutines that are due.</summary>
        public static void Frame()
        {
            frame++;
            if (SceneManager.pending != null)
                Load();
            double dt = 0.02 * Time.timeScale;
            time += dt;
            foreach (var b in Scripts().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start", null);
            }
            Time.deltaTime = 0.02f;
            for (fixedTime += dt; fixedTime > 0.02 - 1e-9; fixedTime -= 0.02)
                Each("FixedUpdate");
            Time.deltaTime = (float)dt;
            Each("Update");
            foreach (var r in routines.ToList())
                if (!r.owner || !r.owner.gameObject.activeInHierarchy)
                    routines.Remove(r);
                else if (r.frame < frame && time > r.until - 1e-9)
                    Step(r);
        }

        static void Load()
        {
            objects.ToList().ForEach(Object.Destroy);
            routines.Clear();
            string scene = SceneManager.Switch();
            building = true;
            builders[scene]();
            building = false;
            AwakeAll();
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();

        static List<MonoBehaviour> Scripts()
            => Live().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled && b.awoken).ToList();

        static void Each(string message) => Scripts().Where(b => b.started).ToList().ForEach(b => Send(b, message, null));

        /// <summary>Awake for each component of an active object that has not had it; held back while a
        /// scene is built, so that every object of the scene exists first.</summary>
        internal static void AwakeAll()
        {
            if (building)
                return;
            foreach (var c in Live().SelectMany(g => g.components).ToList().Where(c => !c.awoken))
            {
                c.awoken = true;
                Send(c, "Awake", null);
            }
        }

        internal static void Send(Component c, string message, object value)
        {
            var m = c is MonoBehaviour && c ? c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
            var result = m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 1 ? new[] { value } : null, null);
            if (result is IEnumerator routine)
                ((MonoBehaviour)c).StartCoroutine(routine);
        }

        /// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds scaled time,
        /// WaitForEndOfFrame none, as coroutines run here once the frame is done.</summary>
        internal static void Step(Routine r)
        {
            routines.Remove(r);
            if (!r.body.MoveNext())
                return;
            if (r.body.Current is WaitForEndOfFrame)
            {
                Step(r);
                return;
            }
            r.frame = frame;
            r.until = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
            routines.Add(r);
        }

        internal static GameObject Copy(GameObject original, Dictionary<object, object> map, Transform parent)
        {
            var g = new GameObject(original.name) { tag = original.tag, active = original.active };
            map[original] = g;
            map[original.transform] = g.transform;
            g.transform.parent = parent;
            g.transform.localPosition = original.transform.localPosition;
            g.transform.localScale = original.transform.localScale;
            g.transform.rotation = original.transform.rotation;
            foreach (var c in original.components.Skip(1))
            {
                var mine = c.Copy();
                mine.gameObject = g;
                g.components.Add(mine);
                map[c] = mine;
            }
            foreach (var child in original.transform.children)
                Copy(child.gameObject, map, g.transform);
            return g;
        }
    }
}

// Stand-in for the Unity engine: objects, components, transforms, scenes, the frame loop, coroutines and invokes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    public class Object
    {
        internal bool destroyed;
        string objName;

        public virtual string name { get { return objName; } set { objName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>
        /// Destruction happens at once here: OnDisable and OnDestroy run inside the call, and the
        /// object compares equal to null straight away. Unity instead defers the actual destroy
        /// until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj) { StandIn.DestroyNow(obj, true); }
        /// <summary>
        /// The root of the given object's hierarchy is marked, even when a child is passed. Unity
        /// applies this only to root objects and warns for anything else.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.gameObject;
            if (g != null) g.transform.root.gameObject.ddol = true;
        }
        public static Object Instantiate(Object original) { return StandIn.Clone(original, null); }
        public static Object Instantiate(Object original, Transform parent) { return StandIn.Clone(original, parent); }
        public static T Instantiate<T>(T original) where T : Object { return (T)StandIn.Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)StandIn.Clone(original, parent); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, placeholder, asset, ddol;
        internal bool prefab;   // a blank that objects were made from: it stands for an absent prefab, not a scene object
        public Transform transform { get; private set; }
        public string tag { get; set; } = "Untagged";
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool placeholder)
        {
            this.name = name;
            this.placeholder = placeholder;
            // Every object gets a RectTransform, so UI-only members work on any object. Unity
            // gives a plain Transform to objects that are not UI.
            transform = new RectTransform();
            transform.go = this;
            components.Add(transform);
            StandIn.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed) return false;
                for (Transform t = transform; t != null; t = t.parentT)
                    if (!t.go.active || t.go.asset) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            StandIn.Refresh(this);
        }

        public bool CompareTag(string t) { return tag == t; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            StandIn.Complete(c);
            return c;
        }
        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb) StandIn.behaviours.Add(mb);
        }

        internal Component Get(Type type, bool blank)
        {
            foreach (var c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            // On a placeholder, asking for a missing concrete component adds one and returns it.
            // Unity returns null.
            if (blank && placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
                return AddComponent(type);
            return null;
        }
        internal Component GetInChildren(Type type, bool includeInactive)
        {
            foreach (var c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            foreach (var ch in transform.children.ToArray())
            {
                if (!includeInactive && !ch.go.activeInHierarchy) continue;
                var r = ch.go.GetInChildren(type, includeInactive);
                if (r != null) return r;
            }
            return null;
        }

        public T GetComponent<T>() { return (T)(object)Get(typeof(T), true); }
        public Component GetComponent(Type type) { return Get(type, true); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var c = GetInChildren(typeof(T), includeInactive) ?? Get(typeof(T), true);
            return (T)(object)c;
        }

        public static GameObject Find(string name)
        {
            GameObject fallback = null;
            foreach (var g in StandIn.objects)
                if (g.name == name && g.activeInHierarchy)
                {
                    if (!g.placeholder) return g;
                    fallback = fallback ?? g;
                }
            // When no active object has the name, a new blank placeholder root with that name is
            // returned. Unity returns null.
            return fallback ?? new GameObject(name, true);
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool CompareTag(string t) { return go.tag == t; }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 lp, ls = Vector3.one;
        internal Quaternion lr = Quaternion.identity;

        public Vector3 localPosition { get { return lp; } set { lp = value; } }
        public Vector3 position
        {
            // World position is the sum of the local positions up the chain, ignoring parent
            // rotation and scale. Unity applies both.
            get { return parentT == null ? lp : parentT.position + lp; }
            set { lp = parentT == null ? value : value - parentT.position; }
        }
        public Vector3 localScale { get { return ls; } set { ls = value; } }
        /// <summary>
        /// Rotation is the same value as localRotation here. Unity's rotation combines the
        /// rotations of all parents.
        /// </summary>
        public Quaternion rotation { get { return lr; } set { lr = value; } }
        public Quaternion localRotation { get { return lr; } set { lr = value; } }
        public Vector3 eulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }
        public void Rotate(float xAngle, float yAngle, float zAngle) { lr = Quaternion.Euler(lr.euler + new Vector3(xAngle, yAngle, zAngle)); }

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            Reparent(p);
            if (worldPositionStays) position = world;
            StandIn.Refresh(go);
        }
        internal void Reparent(Transform p)
        {
            parentT?.children.RemoveAll(t => ReferenceEquals(t, this));
            parentT = p;
            p?.children.Add(this);
        }

        public int childCount { get { return children.Count; } }
        /// <summary>
        /// On a placeholder, blank children named Child0, Child1 and so on are created until the
        /// index exists. Unity throws for any index past the last child.
        /// </summary>
        public Transform GetChild(int index)
        {
            while (go.placeholder && children.Count <= index) StandIn.Blank("Child" + children.Count, this);
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (var part in n.Split('/'))
            {
                Transform found = null;
                foreach (var c in t.children) if (c.go.name == part) { found = c; break; }
                // A path segment that is missing under a placeholder is created as a blank child.
                // Unity returns null for a missing path.
                if (found == null && t.go.placeholder) found = StandIn.Blank(part, t).transform;
                if (found == null) return null;
                t = found;
            }
            return t;
        }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector3 anchoredPosition3D { get { return lp; } set { lp = value; } }
        /// <summary>
        /// Anchors and pivot are ignored, so anchoredPosition is just the local x and y. In Unity
        /// it depends on the anchors and the pivot.
        /// </summary>
        public Vector2 anchoredPosition { get { return lp; } set { lp = new Vector3(value.x, value.y, lp.z); } }
    }

    public class Behaviour : Component
    {
        internal bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; if (this is MonoBehaviour mb) StandIn.Sync(mb); }
        }
        public bool isActiveAndEnabled { get { return isEnabled && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool ready, awoken, started, live;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = this, routine = routine };
            StandIn.coroutines.Add(co);
            StandIn.Step(co);
            return co;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var co in StandIn.coroutines) if (co.owner == this && co.routine == routine) co.done = true;
        }
        public void StopAllCoroutines() { StandIn.StopCoroutines(this); }

        public void Invoke(string methodName, float time) { StandIn.AddInvoke(this, methodName, time, -1); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { StandIn.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { StandIn.invokes.RemoveAll(i => i.owner == this); }
        public void CancelInvoke(string methodName) { StandIn.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
        public bool IsInvoking(string methodName) { return StandIn.invokes.Exists(i => i.owner == this && i.method == methodName); }
        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal Coroutine waitFor;
        internal float resumeAt;
        internal int steppedFrame = -1;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;
        /// <summary>
        /// The wait is measured on simulated Time.time, which advances one FrameTime per Frame
        /// call. Unity measures real time, independent of timeScale.
        /// </summary>
        public WaitForSecondsRealtime(float time) { until = Time.time + time; }
        public override bool keepWaiting { get { return Time.time < until - StandIn.Eps; } }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        /// <summary>
        /// Each delta is the fixed FrameTime step, and nothing here applies timeScale. In Unity,
        /// deltaTime is scaled by timeScale and varies per frame.
        /// </summary>
        public static float deltaTime { get { return StandIn.FrameTime; } }
        public static float unscaledDeltaTime { get { return StandIn.FrameTime; } }
        /// <summary>
        /// The setter ignores its value, and the getter always gives FrameTime. In Unity,
        /// fixedDeltaTime is stored separately and defaults to 0.02.
        /// </summary>
        public static float fixedDeltaTime { get { return StandIn.FrameTime; } set { } }
        public static float maximumDeltaTime { get; set; } = 1f / 3f;   // Unity's default
        public static float timeScale { get; set; } = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        internal static void Clear() { cache.Clear(); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path) { return Load(path, typeof(GameObject)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + "|" + path;
            if (cache.TryGetValue(key, out var found) && found) return found;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            Object asset;
            // A path that names nothing still yields a blank placeholder object, component or new
            // instance, cached per type and path. Unity returns null when no resource exists at
            // the path.
            if (systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object) || typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                var g = new GameObject(name, true) { asset = true };
                asset = systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object) ? g : (Object)g.GetComponent(systemTypeInstance);
            }
            else
            {
                asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
                asset.name = name;
            }
            cache[key] = asset;
            return asset;
        }
    }

    // Hooks for the player and the tests: build list, frame loop, clicks and placeholders.
    public static class StandIn
    {
        public static float FrameTime = 1f / 30f;
        public static string DataPath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "PlayerData");
        // Application.dataPath: the read-only data shipped with the player (StreamingAssets)
        public static string GameDataPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Data");
        // the ticket printer's output folder; <DataPath>/prints when unset
        static string printPath;
        public static string PrintPath { get { return printPath ?? System.IO.Path.Combine(DataPath, "prints"); } set { printPath = value; } }
        public static string Version = "1.0";
        public static bool QuitRequested;

        internal const float Eps = 1e-4f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        internal static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        internal static Scene activeScene = new Scene("", -1);
        internal static int? pendingScene;
        internal static int suspend;
        static readonly List<(Component c, int depth)> pending = new List<(Component, int)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static GameObject hovered;
        static int fillDepth;

        internal sealed class InvokeCall { public MonoBehaviour owner; public string method; public float at, rate; }

        internal static string DataDir()
        {
            System.IO.Directory.CreateDirectory(DataPath);
            return DataPath;
        }

        public static void RegisterScene(int buildIndex, string name, Action build)
        {
            scenes[buildIndex] = new KeyValuePair<string, Action>(name, build);
        }

        internal static void RequestLoad(int index, string name)
        {
            if (name != null)
                foreach (var s in scenes) if (s.Value.Key == name) index = s.Key;
            if (!scenes.ContainsKey(index))
            {
                Debug.LogError("Scene '" + (name ?? index.ToString()) + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            pendingScene = index;
        }

        public static void Frame()
        {
            Time.frameCount++;
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            if (pendingScene.HasValue)
            {
                int index = pendingScene.Value;
                pendingScene = null;
                foreach (var g in objects.ToArray())
                    if (!g.destroyed && g.transform.parentT == null && !g.ddol && !g.asset) DestroyNow(g, true);
                var s = scenes[index];
                activeScene = new Scene(s.Key, index);
                suspend++;
                try { s.Value?.Invoke(); }
                finally { EndSuspend(); }
            }
            // Only Start, Update and LateUpdate are sent each frame, with coroutines and invokes
            // run between Update and LateUpdate. Unity also sends FixedUpdate and other loop
            // messages, which never happen here.
            foreach (var mb in behaviours.ToArray())
                if (!mb.destroyed && mb.live && !mb.started)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            foreach (var mb in behaviours.ToArray())
                if (!mb.destroyed && mb.live && mb.started) Call(mb, "Update");
            RunCoroutines();
            RunInvokes();
            foreach (var mb in behaviours.ToArray())
                if (!mb.destroyed && mb.live && mb.started) Call(mb, "LateUpdate");
            Time.time += FrameTime;
            Input.Advance();
        }

        public static void RunFor(float seconds)
        {
            float end = Time.time + seconds - Eps;
            while (Time.time < end) Frame();
        }

        public static bool RunUntil(Func<bool> done, float realSecondsMax)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed.TotalSeconds > realSecondsMax) return done();
                Frame();
                Thread.Sleep(2);
            }
            return true;
        }

        public static void Click(GameObject target, int button)
        {
            Collider2D col = null;
            if (target != null)
            {
                foreach (var c in target.components) if (c is Collider2D c2 && !c2.destroyed) { col = c2; break; }
                if (col == null) col = target.AddComponent<BoxCollider2D>();
            }
            Input.Press(button, col);
        }

        public static void Hover(GameObject target)
        {
            var ev = new PointerEventData(null);
            if (hovered != null)
                foreach (var c in hovered.components.ToArray())
                    if (c is IPointerExitHandler h && !c.destroyed) h.OnPointerExit(ev);
            hovered = target;
            if (target != null)
                foreach (var c in target.components.ToArray())
                    if (c is IPointerEnterHandler h && !c.destroyed) h.OnPointerEnter(ev);
        }

        public static void TypeKeys(string text) { Input.Type(text); }

        public static T Find<T>() where T : Object { return (T)Find(typeof(T)); }

        // First live (not destroyed) instance of the type, active or not, or null
        public static Object Find(Type type) { return FindAll(type).FirstOrDefault(); }

        // Every live instance of the type, active or not, in the order they were made
        public static IEnumerable<Object> FindAll(Type type)
        {
            foreach (var g in objects.ToArray())
            {
                if (g.destroyed || g.transform.root.go.asset || g.prefab) continue;
                if (type.IsInstanceOfType(g)) yield return g;
                foreach (var c in g.components) if (type.IsInstanceOfType(c) && !c.destroyed) yield return c;
            }
        }

        // A blank placeholder root object (answers GetComponent/Find/GetChild with blank parts)
        public static GameObject Blank(string name) { return Blank(name, null); }

        public static void Reset()
        {
            foreach (var g in objects.ToArray()) DestroyNow(g, true);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            scenes.Clear();
            pending.Clear();
            pendingScene = null;
            suspend = 0;
            QuitRequested = false;
            hovered = null;
            activeScene = new Scene("", -1);
            Time.time = 0;
            Time.frameCount = 0;
            Input.Clear();
            Resources.Clear();
        }

        // ---- component life ----

        internal static void Complete(Component c)
        {
            if (suspend > 0) { pending.Add((c, fillDepth)); return; }
            FillBlanks(c);
            if (c is MonoBehaviour mb) { mb.ready = true; Sync(mb); }
        }

        static void EndSuspend()
        {
            if (suspend > 1) { suspend--; return; }
            int depth = fillDepth;
            for (int i = 0; i < pending.Count; i++)
            {
                fillDepth = pending[i].depth;
                FillBlanks(pending[i].c);
            }
            fillDepth = depth;
            var done = pending.ToArray();
            pending.Clear();
            suspend = 0;
            foreach (var p in done) if (p.c is MonoBehaviour mb) mb.ready = true;
            foreach (var mb in behaviours.ToArray()) Sync(mb);
        }

        internal static void Refresh(GameObject g)
        {
            if (suspend > 0) return;
            foreach (var c in g.components.ToArray()) if (c is MonoBehaviour mb) Sync(mb);
            foreach (var ch in g.transform.children.ToArray()) Refresh(ch.go);
        }

        internal static void Sync(MonoBehaviour mb)
        {
            if (suspend > 0 || !mb.ready || mb.destroyed) return;
            bool act = mb.go.activeInHierarchy;
            if (act && !mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
                if (mb.destroyed) return;
                act = mb.go.activeInHierarchy;
            }
            bool on = act && mb.isEnabled;
            if (on && !mb.live) { mb.live = true; Call(mb, "OnEnable"); }
            else if (!on && mb.live) { mb.live = false; Call(mb, "OnDisable"); }
            if (!act) StopCoroutines(mb);
        }

        internal static void DestroyNow(Object obj, bool callbacks)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            if (obj is GameObject g)
            {
                foreach (var c in g.components.ToArray()) DestroyComponent(c, callbacks);
                foreach (var ch in g.transform.children.ToArray()) DestroyNow(ch.go, callbacks);
                g.destroyed = true;
                g.transform.Reparent(null);
                if (hovered == g) hovered = null;
            }
            else if (obj is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (obj is Component comp) { DestroyComponent(comp, callbacks); comp.go.components.RemoveAll(c => ReferenceEquals(c, comp)); }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c, bool callbacks)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb && callbacks)
            {
                if (mb.live) { mb.live = false; Call(mb, "OnDisable"); }
                if (mb.awoken) Call(mb, "OnDestroy");
            }
            c.destroyed = true;
        }

        // ---- placeholders ----

        internal static GameObject Blank(string name, Transform parent)
        {
            var g = new GameObject(name, true);
            if (parent != null) g.transform.Reparent(parent);
            return g;
        }

        static bool Serialized(FieldInfo f)
        {
            return !f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute), false)
                && (f.IsPublic || f.IsDefined(typeof(SerializeField), false));
        }

        static bool IsAsset(Type t)
        {
            return typeof(Object).IsAssignableFrom(t) && !typeof(GameObject).IsAssignableFrom(t) && !typeof(Component).IsAssignableFrom(t);
        }

        static void FillBlanks(Component c)
        {
            Type engine = typeof(Object);
            // Null serialized fields of user components are filled with blank objects, strings
            // with "" and asset arrays with blanks. Unity leaves unassigned object references
            // null.
            if (c.destroyed || c.GetType().Assembly == engine.Assembly || fillDepth > 3) return;
            fillDepth++;
            try
            {
                for (var t = c.GetType(); t != null && t.Assembly != engine.Assembly; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                        if (Serialized(f) && f.GetValue(c) == null)
                        {
                            object v = BlankValue(f.FieldType, f.Name, c);
                            if (v != null) f.SetValue(c, v);
                        }
            }
            finally { fillDepth--; }
        }

        static object BlankValue(Type t, string name, Component self)
        {
            Transform owner = self.transform;
            if (t == typeof(string)) return "";
            if (t == typeof(AnimationCurve)) return AnimationCurve.Linear(0, 0, 1, 1);
            if (t == typeof(GameObject)) return Blank(name, owner);
            if (typeof(Transform).IsAssignableFrom(t)) return Blank(name, owner).transform;
            if (typeof(Component).IsAssignableFrom(t))
            {
                if (t.IsAbstract) return null;
                if (t.Assembly != typeof(Object).Assembly)
                    foreach (var g in objects)
                        if (!g.placeholder && !g.destroyed && !g.asset)
                            foreach (var comp in g.components) if (comp.GetType() == t && !comp.destroyed && comp != self) return comp;
                return Blank(name, owner).AddComponent(t);
            }
            if (IsAsset(t))
            {
                if (t.IsAbstract) return null;
                var a = (Object)Activator.CreateInstance(t, true);
                a.name = name;
                return a;
            }
            Type elem = t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
            if (elem == null) return null;
            bool fill = (IsAsset(elem) && !elem.IsAbstract) || elem == typeof(AnimationCurve);
            // Arrays and lists of assets or curves get 64 blank entries, and other element types
            // get an empty collection. Unity gives an unassigned array or list zero elements.
            int n = fill ? 64 : 0;
            IList list = t.IsArray ? Array.CreateInstance(elem, n) : (IList)Activator.CreateInstance(t);
            for (int i = 0; i < n; i++)
            {
                object item = BlankValue(elem, name + "_" + i, self);
                if (t.IsArray) list[i] = item; else list.Add(item);
            }
            return list;
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Transform parent)
        {
            if (ReferenceEquals(original, null) || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject || original is Component)
            {
                var src = original as GameObject ?? ((Component)original).go;
                if (src.placeholder) src.prefab = true;
                var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
                suspend++;
                GameObject root;
                try
                {
                    root = CopyTree(src, parent, map);
                    root.name = src.name + "(Clone)";
                    if (parent == null) root.transform.lp = src.transform.position;
                    foreach (var pair in map)
                        if (pair.Key is Component oc && !(oc is Transform)) CopyFields(oc, (Component)pair.Value, map);
                }
                finally { EndSuspend(); }
                return map[original];
            }
            // Only a fresh instance of the same type is made, with no fields copied. Unity's
            // Instantiate copies the asset's data.
            var copy = (Object)Activator.CreateInstance(original.GetType(), true);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name, src.placeholder) { tag = src.tag, active = src.active };
            map[src] = g;
            map[src.transform] = g.transform;
            var st = (RectTransform)src.transform;
            var gt = (RectTransform)g.transform;
            gt.lp = st.lp; gt.ls = st.ls; gt.lr = st.lr; gt.sizeDelta = st.sizeDelta;
            if (parent != null) gt.Reparent(parent);
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                g.Attach(nc);
                if (c is Behaviour b) ((Behaviour)nc).isEnabled = b.isEnabled;
                map[c] = nc;
                pending.Add((nc, 0));
            }
            foreach (var ch in src.transform.children.ToArray()) CopyTree(ch.go, gt, map);
            return g;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            Assembly engine = typeof(Object).Assembly;
            for (var t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    bool all = t.Assembly == engine && t.Namespace != null;
                    if (all ? f.IsInitOnly || f.IsStatic : !Serialized(f)) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            // A clone gets a new empty event, so listeners on the source are not carried over.
            // Unity's Instantiate copies the persistent listeners.
            if (v is UnityEventBase) return Activator.CreateInstance(v.GetType());
            if (v is IList list && (v is Array || v.GetType().IsGenericType))
            {
                IList copy = v is Array a ? Array.CreateInstance(a.GetType().GetElementType(), a.Length) : (IList)Activator.CreateInstance(v.GetType());
                for (int i = 0; i < list.Count; i++)
                {
                    object item = Remap(list[i], map);
                    if (v is Array) copy[i] = item; else copy.Add(item);
                }
                return copy;
            }
            return v;
        }

        // ---- messages, coroutines, invokes ----

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            methods[(type, name)] = m;
            return m;
        }

        internal static bool Call(MonoBehaviour mb, string name)
        {
            var m = Method(mb.GetType(), name);
            if (m == null) return false;
            try
            {
                object r = m.Invoke(mb, null);
                if (r is IEnumerator e && mb.go.activeInHierarchy) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return true;
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (var co in coroutines) if (co.owner == mb) co.done = true;
        }

        internal static void Step(Coroutine co)
        {
            co.steppedFrame = Time.frameCount;
            co.waitFor = null;
            co.resumeAt = 0;
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more || co.done) { co.done = true; return; }
            object y = co.routine.Current;
            if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
            else if (y is Coroutine c) co.waitFor = c;
            else if (y is IEnumerator nested) co.waitFor = co.owner.StartCoroutine(nested);
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (!co.done && (co.owner.destroyed || !co.owner.go.activeInHierarchy)) co.done = true;
                if (co.done || co.steppedFrame == Time.frameCount) continue;
                if (co.waitFor != null && !co.waitFor.done) continue;
                if (Time.time < co.resumeAt - Eps) continue;
                Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float rate)
        {
            invokes.Add(new InvokeCall { owner = mb, method = method, at = Time.time + time, rate = rate });
        }

        static void RunInvokes()
        {
            foreach (var call in invokes.ToArray())
            {
                if (!invokes.Contains(call)) continue;
                if (call.owner.destroyed) { invokes.Remove(call); continue; }
                if (Time.time < call.at - Eps) continue;
                if (call.rate > 0) call.at += call.rate; else invokes.Remove(call);
                if (!Call(call.owner, call.method))
                    Debug.LogError("Trying to Invoke method: " + call.owner.GetType().Name + "." + call.method + " couldn't be called.");
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return StandIn.activeScene; }
        public static void LoadScene(int sceneBuildIndex) { StandIn.RequestLoad(sceneBuildIndex, null); }
        public static void LoadScene(string sceneName) { StandIn.RequestLoad(-1, sceneName); }
    }
}

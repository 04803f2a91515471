// Stand-in for the Unity engine: what the Unity player does between the scripts. It keeps the scene,
// runs Awake/Start/Update/OnDestroy in Unity's order, Invoke, coroutines, deferred Destroy and scene loading,
// fills unset Inspector references with blank placeholders, and prints what the player would see.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>Seconds of one frame at time scale 1.</summary>
        public const float FrameStep = 0.02f;

        /// <summary>Count of placeholder objects given to an unset Inspector array.</summary>
        public const int PlaceholderArrayLength = 63;

        /// <summary>Where the player-visible lines go.</summary>
        public static TextWriter Out = Console.Out;

        /// <summary>Exceptions thrown by messages, Invoke and coroutines (logged; the frame goes on).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<GameObject> sceneObjects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Delayed> invokes = new List<Delayed>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<Task> requests = new List<Task>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static List<Component> building;
        static bool buildingAsset;
        static bool endOfFrame;
        static bool fixedStep;
        static string pendingScene;
        static AsyncOperation pendingOperation;

        public static string CurrentScene { get; private set; }

        sealed class Routine
        {
            public MonoBehaviour owner;
            public Coroutine handle;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public object wait;
            public float resumeAt;
            public int frame;
            public bool yieldedAtEnd;
        }

        sealed class Delayed
        {
            public MonoBehaviour owner;
            public MethodInfo method;
            public float at;
        }

        // ---- scenes ----

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>Clears every scene object, queued call and static engine state (tests start here).</summary>
        public static void Reset()
        {
            foreach (GameObject go in sceneObjects.ToList())
                DestroyNow(go);
            sceneObjects.Clear();
            behaviours.Clear();
            routines.Clear();
            invokes.Clear();
            toDestroy.Clear();
            Exceptions.Clear();
            pendingScene = null;
            CurrentScene = null;
            Resources.ClearCache();
            Time.Reset();
        }

        /// <summary>Destroys the current scene's objects and builds the named one.</summary>
        public static void LoadScene(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build))
                throw new ArgumentException("Scene '" + name + "' is not registered");
            foreach (GameObject go in sceneObjects.ToList())
                DestroyNow(go);
            toDestroy.Clear();
            CurrentScene = name;
            Effect("scene " + name);
            Build(build, false);
        }

        internal static AsyncOperation LoadSceneAsync(string name)
        {
            // The scene is built at the end of the frame that asked for it, whatever it holds;
            // Unity's load takes as many frames as loading needs.
            pendingScene = name;
            pendingOperation = new AsyncOperation();
            return pendingOperation;
        }

        /// <summary>Runs build as a scene or prefab file would be loaded: fields the build left unset
        /// get placeholders, then the new components awake.</summary>
        internal static void Build(Action build, bool asset)
        {
            List<Component> outer = building;
            bool outerAsset = buildingAsset;
            building = new List<Component>();
            buildingAsset = asset;
            List<Component> made;
            try
            {
                build();
                made = building;
                foreach (Component c in made.ToList())
                    FillInspector(c);
            }
            finally
            {
                made = building;
                building = outer;
                buildingAsset = outerAsset;
            }
            if (!asset)
                AwakeAll(made);
        }

        // ---- objects ----

        internal static void Created(GameObject go)
        {
            if (buildingAsset)
                go.isAsset = true;
            else
                sceneObjects.Add(go);
        }

        public static IEnumerable<GameObject> SceneObjects() { return sceneObjects.ToList(); }

        internal static Component AddComponent(GameObject go, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = go;
            go.components.Add(c);
            if (building != null)
                building.Add(c);
            else if (!go.isAsset)
                AwakeAll(new List<Component> { c });
            return c;
        }

        static void AwakeAll(List<Component> made)
        {
            foreach (Component c in made)
                if (c is MonoBehaviour mb && !mb.destroyed && mb.gameObject.activeInHierarchy && !mb.gameObject.isAsset)
                    Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (mb.awoken)
                return;
            mb.awoken = true;
            behaviours.Add(mb);
            Send(mb, "Awake");
        }

        internal static void Activated(GameObject go)
        {
            if (go.isAsset)
                return;
            // Texts set while hidden come into view as they stand.
            foreach (UI.Text t in go.GetComponentsInChildren<UI.Text>())
                if (t.text != "")
                    Show(t, "text \"" + t.text + "\"");
            foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>())
                Wake(mb);
        }

        internal static void Deactivated(GameObject go)
        {
            // Unity stops the coroutines of scripts whose object goes inactive.
            foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(true))
                StopCoroutines(mb);
        }

        public static string PathOf(GameObject go)
        {
            Transform parent = go.transform.parent;
            return parent == null ? go.name : PathOf(parent.gameObject) + "/" + go.name;
        }

        internal static void ScheduleDestroy(Object obj)
        {
            if (!toDestroy.Contains(obj))
                toDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
                return;
            // A Transform passed here destroys its whole object; Unity refuses to destroy a
            // Transform and logs an error instead.
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList())
                    DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToList())
                    DestroyComponent(c);
                go.destroyed = true;
                go.transform.SetParent(null);
                sceneObjects.Remove(go);
            }
            else if (obj is Transform t)
                DestroyNow(t.gameObject);
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
            else
                obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour awake && awake.awoken)
                Send(awake, "OnDestroy");
            c.destroyed = true;
            if (c is MonoBehaviour mb)
            {
                behaviours.Remove(mb);
                StopCoroutines(mb);
                invokes.RemoveAll(d => d.owner == mb);
            }
        }

        /// <summary>Instantiate: clones the object with its children and components; references that pointed
        /// inside the original point inside the clone.</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
                return CloneAsset(original);
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<Component> made = new List<Component>();
            bool outerAsset = buildingAsset;
            buildingAsset = false;
            GameObject copy;
            try
            {
                copy = CopyTree(source, map, made);
            }
            finally
            {
                buildingAsset = outerAsset;
            }
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform))
                    CopyFields(c, (Component)pair.Value, map);
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            if (building != null)
                building.AddRange(made);
            else
                AwakeAll(made);
            return map[original];
        }

        static Object CloneAsset(Object original)
        {
            Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
            foreach (FieldInfo f in AllFields(original.GetType(), typeof(Object)))
                f.SetValue(copy, f.GetValue(original));
            copy.destroyed = false;
            return copy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<Component> made)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            if (!source.activeSelf)
                copy.SetActive(false);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed)
                    continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.gameObject = copy;
                copy.components.Add(cc);
                map[c] = cc;
                made.Add(cc);
            }
            foreach (Transform child in source.transform.children)
                CopyTree(child.gameObject, map, made).transform.SetParent(copy.transform);
            return copy;
        }

        static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
        {
            bool engineType = copy.GetType().Assembly == typeof(Object).Assembly;
            foreach (FieldInfo f in AllFields(copy.GetType(), typeof(MonoBehaviour)))
            {
                if (!engineType && !Serialized(f))
                    continue;
                object value = f.GetValue(source);
                // A control's event gets no listeners in the copy: listeners added at run time are not saved.
                if (engineType && value != null && value.GetType().Assembly == typeof(Object).Assembly && !(value is Object) && !value.GetType().IsValueType)
                    value = Activator.CreateInstance(value.GetType(), true);
                f.SetValue(copy, Remap(value, map));
            }
            if (source is Behaviour b)
                ((Behaviour)copy).enabled = b.enabled;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object mapped))
                return mapped;
            if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
            {
                Array copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++)
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is Array arr)
                return arr.Clone();
            // A list or other class instance in a serialized field is handed over as the same
            // object, so original and clone share it; Unity's serialization gives the clone its
            // own copy.
            return value;
        }

        internal static IEnumerable<FieldInfo> AllFields(Type type, Type stopAt)
        {
            for (Type t = type; t != null && t != stopAt && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        internal static bool Serialized(FieldInfo f)
        {
            return !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false));
        }

        /// <summary>What a scene file would have set: unset engine references get blank placeholder
        /// objects named after the field; unset strings, arrays and lists get empty ones.</summary>
        static void FillInspector(Component c)
        {
            if (c.GetType().Assembly == typeof(Object).Assembly)
                return;
            foreach (FieldInfo f in AllFields(c.GetType(), typeof(MonoBehaviour)))
            {
                if (!Serialized(f) || f.GetValue(c) != null)
                    continue;
                Type t = f.FieldType;
                if (t == typeof(string))
                    f.SetValue(c, "");
                else if (t.IsArray && Fillable(t.GetElementType(), c))
                {
                    // An unset array whose element type is fillable gets PlaceholderArrayLength
                    // blank entries, where Unity would give an empty array.
                    Array a = Array.CreateInstance(t.GetElementType(), PlaceholderArrayLength);
                    for (int i = 0; i < a.Length; i++)
                        a.SetValue(Placeholder(t.GetElementType(), f.Name + "[" + i + "]", c), i);
                    f.SetValue(c, a);
                }
                else if (t.IsArray)
                    f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                    f.SetValue(c, Activator.CreateInstance(t));
                else if (Fillable(t, c))
                    f.SetValue(c, Placeholder(t, f.Name, c));
            }
        }

        static bool Fillable(Type t, Component owner)
        {
            // References to the game's own components are the scene code's to set.
            return typeof(Object).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Object) && t != typeof(Component)
                && t.Assembly != owner.GetType().Assembly && t.Assembly.GetName().Name != "Game";
        }

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<GameObject, object> placeholders = new System.Runtime.CompilerServices.ConditionalWeakTable<GameObject, object>();

        internal static Object Placeholder(Type t, string name, Component owner)
        {
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                // A child of that name that the prefab or scene made (not another field's placeholder) is
                // the one the field refers to.
                Transform made = owner.transform.Find(name);
                object mark;
                GameObject go = made != null && !placeholders.TryGetValue(made.gameObject, out mark) ? made.gameObject : new GameObject(name);
                placeholders.AddOrUpdate(go, null);
                // Unity would leave the field null; here the placeholder is a real child of the
                // owner, so it shows among the owner's children and GetComponentsInChildren finds
                // it.
                go.transform.SetParent(owner.transform);
                go.transform.localPosition = new Vector3(0, 0, 0);
                if (t == typeof(GameObject))
                    return go;
                return go.GetComponent(t) ?? go.AddComponent(t);
            }
            Object o = (Object)Activator.CreateInstance(t, true);
            o.name = name;
            return o;
        }

        // ---- messages, Invoke and coroutines ----

        static MethodInfo Method(Type type, string name, params Type[] parameters)
        {
            string key = type.FullName + ":" + name + "(" + string.Join(",", parameters.Select(p => p.Name)) + ")";
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; m == null && t != null; t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
                methods[key] = m;
            }
            return m;
        }

        static void Send(MonoBehaviour mb, string message)
        {
            MethodInfo m = Method(mb.GetType(), message);
            if (m != null)
                Call(mb, m);
        }

        /// <summary>A trigger message to every script on the object, as Unity sends it (to disabled scripts too).</summary>
        internal static void Send(GameObject go, string message, Collider other)
        {
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            {
                MethodInfo m = Method(mb.GetType(), message, typeof(Collider));
                if (m != null && mb.awoken)
                    Call(mb, m, other);
            }
        }

        static void Call(MonoBehaviour mb, MethodInfo m, params object[] args)
        {
            try
            {
                object result = m.Invoke(mb, args);
                if (result is IEnumerator routine)
                    StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        static void Log(Exception e)
        {
            Exceptions.Add(e);
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static void Invoke(MonoBehaviour mb, string name, float delay)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null)
            {
                Console.Error.WriteLine("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
                return;
            }
            invokes.Add(new Delayed { owner = mb, method = m, at = Time.time + delay });
        }

        internal static bool IsInvoking(MonoBehaviour mb, string name)
        {
            return invokes.Any(d => d.owner == mb && d.method.Name == name);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            // Starts even when the script's object is inactive; Unity logs an error and starts no
            // coroutine then.
            Routine r = new Routine { owner = mb, handle = new Coroutine() };
            r.stack.Push(routine);
            routines.Add(r);
            Step(r);
            return r.handle;
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Routine r in routines.Where(r => r.owner == mb).ToList())
                Finish(r);
        }

        static void Finish(Routine r)
        {
            r.handle.done = true;
            routines.Remove(r);
        }

        /// <summary>Runs the routine to its next yield and records what it waits for.</summary>
        static void Step(Routine r)
        {
            while (true)
            {
                IEnumerator top = r.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Log(e);
                    Finish(r);
                    return;
                }
                if (!more)
                {
                    r.stack.Pop();
                    if (r.stack.Count == 0)
                    {
                        Finish(r);
                        return;
                    }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    r.stack.Push(nested);
                    continue;
                }
                r.wait = y;
                r.frame = Time.frameCount;
                r.yieldedAtEnd = endOfFrame;
                if (y is WaitForSeconds w)
                    r.resumeAt = Time.time + w.seconds;
                return;
            }
        }

        static bool Ready(Routine r)
        {
            if (fixedStep || r.wait is WaitForFixedUpdate)
                return fixedStep && r.wait is WaitForFixedUpdate;
            switch (r.wait)
            {
                case WaitForSeconds _:
                    return !endOfFrame && Time.time >= r.resumeAt;
                case WaitForEndOfFrame _:
                    return endOfFrame && (Time.frameCount > r.frame || !r.yieldedAtEnd);
                case Coroutine c:
                    return !endOfFrame && c.done;
                case AsyncOperation op:
                    return !endOfFrame && op.isDone;
                default:
                    return !endOfFrame && Time.frameCount > r.frame;
            }
        }

        static void ResumeRoutines()
        {
            foreach (Routine r in routines.ToList())
                if (routines.Contains(r) && Ready(r))
                    Step(r);
        }

        // ---- the frame ----

        /// <summary>Registers an in-flight request: each frame first waits for them, so a WWW ends
        /// in a known frame.</summary>
        public static void Track(Task request)
        {
            lock (requests)
                requests.Add(request);
        }

        /// <summary>Runs one frame: Start, WaitForFixedUpdate, Update, due Invokes, coroutines, end of frame, Destroy, scene load.</summary>
        public static void Frame()
        {
            Task[] inFlight;
            lock (requests)
            {
                inFlight = requests.ToArray();
                requests.Clear();
            }
            Task.WaitAll(inFlight.Select(t => t.ContinueWith(_ => { })).ToArray(), TimeSpan.FromSeconds(30));
            // Each frame moves time on by the same fixed step; in Unity a frame's length follows
            // real time.
            Time.Advance(FrameStep);
            RunStarts();
            // One physics step a frame, after Start and before Update, as Unity orders them.
            Physics.Step(Time.deltaTime);
            fixedStep = true;
            ResumeRoutines();
            fixedStep = false;
            // Nothing in this frame sends LateUpdate, which Unity calls on each enabled script
            // after Update.
            foreach (MonoBehaviour mb in behaviours.ToList())
                if (mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
                    Send(mb, "Update");
            foreach (Delayed d in invokes.Where(d => d.at <= Time.time).OrderBy(d => d.at).ToList())
                if (invokes.Remove(d) && !d.owner.destroyed)
                    Call(d.owner, d.method);
            ResumeRoutines();
            endOfFrame = true;
            ResumeRoutines();
            endOfFrame = false;
            foreach (Object o in toDestroy.ToList())
                DestroyNow(o);
            toDestroy.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                AsyncOperation op = pendingOperation;
                pendingScene = null;
                LoadScene(name);
                op.isDone = true;
            }
        }

        static void RunStarts()
        {
            bool again = true;
            while (again)
            {
                again = false;
                foreach (MonoBehaviour mb in behaviours.ToList())
                    if (!mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
                    {
                        mb.started = true;
                        again = true;
                        Send(mb, "Start");
                    }
            }
        }

        public static void RunSeconds(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameStep - 0.001);
            for (int i = 0; i < frames; i++)
                Frame();
        }

        // ---- what the player sees ----

        /// <summary>Prints one player-visible line for an object of the scene.</summary>
        public static void Show(Object o, string what)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            if (go == null || go.isAsset || building != null)
                return;
            Out.WriteLine("[" + PathOf(go) + "] " + what);
        }

        /// <summary>Prints one line of an effect outside the game (a link opened, an event sent...).</summary>
        public static void Effect(string line)
        {
            Out.WriteLine("> " + line);
        }
    }
}

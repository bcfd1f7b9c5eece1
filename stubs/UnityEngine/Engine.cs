// Stand-in of the Unity engine's player loop (no class of Unity's own): keeps the live objects, calls the
// script messages by reflection as Unity does, runs frames, fixed steps, coroutines, invokes and level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<Component> awoken = new HashSet<Component>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
        static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
        static int building;
        static string pendingLevel;
        internal static bool inFixedStep;
        static float fixedClock;

        /// <summary>Builds the named scene: set by the host, called on each level load.</summary>
        public static Action<string> SceneBuilder;
        public static bool QuitRequested;

        class Routine { public MonoBehaviour owner; public string method; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public object wait; public float waitUntil; public Coroutine handle = new Coroutine(); }
        class Invocation { public MonoBehaviour owner; public string method; public float at; public float rate; }

        internal static void Register(GameObject g) { objects.Add(g); }
        public static List<GameObject> AllObjects() { return objects.Where(g => !g.destroyed).ToList(); }
        public static List<GameObject> Roots() { return objects.Where(g => !g.destroyed && g.transform.parent == null).ToList(); }
        internal static List<Object> FindAll(Type t)
        {
            List<Object> list = new List<Object>();
            foreach (GameObject g in objects.ToArray())
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                if (t.IsInstanceOfType(g)) list.Add(g);
                foreach (Component c in g.components) if (!c.destroyed && t.IsInstanceOfType(c) && (!(c is Behaviour) || ((Behaviour)c).enabled || c is Transform)) list.Add(c);
            }
            return list;
        }

        public static Type TypeByName(string name)
        {
            Type t;
            if (typeCache.TryGetValue(name, out t)) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
                if (t != null) break;
            }
            typeCache[name] = t;
            return t;
        }

        // ---- messages ----
        internal static MethodInfo Find(Type type, string name, int argCount)
        {
            string key = type.FullName + ":" + name + ":" + argCount;
            MethodInfo m;
            if (methodCache.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && (argCount < 0 ? true : mi.GetParameters().Length == argCount)) { m = mi; break; }
                if (m != null) break;
            }
            if (m == null && argCount == 1) m = Find(type, name, 0);
            methodCache[key] = m;
            return m;
        }

        /// <summary>Calls a script's method by name with an optional argument, as SendMessage does.</summary>
        public static object Call(MonoBehaviour b, string name, object arg)
        {
            MethodInfo m = Find(b.GetType(), name, arg == null ? 0 : 1) ?? (arg == null ? Find(b.GetType(), name, 1) : null);
            if (m == null) return null;
            ParameterInfo[] ps = m.GetParameters();
            object[] args = new object[ps.Length];
            if (ps.Length == 1) args[0] = Convert(arg, ps[0].ParameterType);
            try { return m.Invoke(b, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }
        /// <summary>As Unity does, an exception in a script's message is logged and the frame goes on.</summary>
        static object Guarded(MonoBehaviour b, string name, object arg)
        {
            try { return Call(b, name, arg); }
            catch (Exception e) { LogException(e); return null; }
        }
        public static void LogException(Exception e)
        {
            // Only the exception's type, message and first stack-trace line reach the console.
            // Unity's Debug.LogException logs the whole stack trace.
            string where = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0) ?? "";
            Console.WriteLine("exception: " + e.GetType().Name + ": " + e.Message + " " + where);
        }
        static object Convert(object v, Type t)
        {
            if (v == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v)) return v;
            if (v is IConvertible && t.IsPrimitive) return System.Convert.ChangeType(v, t);
            return v;
        }
        internal static bool Send(MonoBehaviour b, string name, object arg)
        {
            if (Find(b.GetType(), name, arg == null ? 0 : 1) == null && (arg != null || Find(b.GetType(), name, 1) == null)) return false;
            object r = Guarded(b, name, arg);
            if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r, name);
            return true;
        }
        static void Message(Component c, string name)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || b.destroyed) return;
            if (Find(b.GetType(), name, 0) == null) return;
            object r = Guarded(b, name, null);
            if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r, name);
        }
        static bool Runs(Component c) { return !c.destroyed && c.go != null && !c.go.destroyed && c.go.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).enabled); }

        internal static void ComponentAdded(Component c)
        {
            if (building > 0 || c is Transform) return;
            if (c.go.activeInHierarchy) Wake(c);
        }
        static void Wake(Component c)
        {
            if (!awoken.Add(c)) return;
            if (c is AudioSource) ((AudioSource)c).Awake();
            if (c is Animation) ((Animation)c).Awake();
            Message(c, "Awake");
            if (Runs(c)) Message(c, "OnEnable");
        }
        internal static void ActivationChanged(GameObject g, bool nowActive)
        {
            if (building > 0) return;
            foreach (GameObject o in Tree(g))
                foreach (Component c in o.components.ToArray())
                {
                    if (nowActive) { if (!awoken.Contains(c)) Wake(c); else if (c is Behaviour && ((Behaviour)c).enabled) Message(c, "OnEnable"); }
                    else if (c is Behaviour && ((Behaviour)c).enabled) Message(c, "OnDisable");
                }
        }
        internal static void EnabledChanged(Behaviour b, bool value)
        {
            if (building > 0 || b.go == null || !b.go.activeInHierarchy) return;
            if (!awoken.Contains(b)) { if (value) Wake(b); return; }
            Message(b, value ? "OnEnable" : "OnDisable");
        }
        static IEnumerable<GameObject> Tree(GameObject g)
        {
            yield return g;
            foreach (Transform t in g.transform.children.ToArray()) foreach (GameObject o in Tree(t.gameObject)) yield return o;
        }

        /// <summary>While a scene is built its objects are not woken; EndScene wakes them all, as a loaded scene is.</summary>
        public static void BeginScene() { building++; }
        public static void EndScene()
        {
            if (--building > 0) return;
            foreach (GameObject g in objects.ToArray())
                if (!g.destroyed && g.activeInHierarchy) foreach (Component c in g.components.ToArray()) if (!(c is Transform)) Wake(c);
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object o, float t) { pendingDestroy.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }
        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            GameObject g = o as GameObject;
            if (g != null)
            {
                foreach (Transform ch in g.transform.children.ToArray()) DestroyNow(ch.gameObject);
                foreach (Component c in g.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
                g.transform.SetParentLocal(null);
                g.destroyed = true;
                g.transform.destroyed = true;
                objects.Remove(g);
                return;
            }
            Component comp = o as Component;
            if (comp != null)
            {
                if (comp is Transform) { DestroyNow(comp.go); return; }
                if (comp.go.activeInHierarchy && comp is Behaviour && ((Behaviour)comp).enabled && awoken.Contains(comp)) Message(comp, "OnDisable");
                if (awoken.Contains(comp)) Message(comp, "OnDestroy");
                comp.destroyed = true;
                comp.go.components.Remove(comp);
                awoken.Remove(comp); started.Remove(comp);
                routines.RemoveAll(r => r.owner == comp);
                invokes.RemoveAll(i => i.owner == comp);
                return;
            }
            o.destroyed = true;
        }

        // ---- instantiate ----
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject src = original is Component ? ((Component)original).gameObject : original as GameObject;
            if (src == null)
            {
                Object copy = original.CloneShallow(); copy.ResetIdentity(); copy.name = original.name + "(Clone)"; return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CopyTree(src, null, map);
            clone.name = src.name + "(Clone)";
            if (position.HasValue) clone.transform.position = position.Value;
            if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            foreach (KeyValuePair<Object, Object> pair in map) if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
            if (building == 0 && clone.activeInHierarchy)
                foreach (GameObject g in Tree(clone)) if (g.activeInHierarchy) foreach (Component c in g.components.ToArray()) if (!(c is Transform)) Wake(c);
            return original is Component ? map[original] : clone;
        }
        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(true);
            g.name = src.name; g.tag = src.tag; g.layer = src.layer; g.activeSelfFlag = src.activeSelfFlag;
            map[src] = g;
            foreach (Component c in src.components)
            {
                Component n = c is Transform ? new Transform() : (Component)Activator.CreateInstance(c.GetType());
                n.go = g; g.components.Add(n); map[c] = n;
                if (c is Behaviour && !((Behaviour)c).enabled) { building++; ((Behaviour)n).enabled = false; building--; }
            }
            Transform st = src.transform, nt = g.transform;
            nt.localPosition = st.localPosition; nt.localRotation = st.localRotation; nt.localScale = st.localScale;
            nt.SetParentLocal(parent);
            objects.Add(g);
            foreach (Transform ch in st.children) CopyTree(ch.gameObject, nt, map);
            return g;
        }
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
        static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] fs;
            if (fieldCache.TryGetValue(type, out fs)) return fs;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.Name != "go" && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false) || t.Namespace == "UnityEngine" || f.Name.EndsWith("BackingField")))
                        list.Add(f);
            return fieldCache[type] = list.ToArray();
        }
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Fields(from.GetType()))
            {
                object v = f.GetValue(from);
                Object uo = v as Object;
                if (uo != null && map.ContainsKey(uo)) v = map[uo];
                else if (v is Array && typeof(Object).IsAssignableFrom(v.GetType().GetElementType()))
                {
                    Array a = (Array)((Array)v).Clone();
                    for (int i = 0; i < a.Length; i++) { Object e = a.GetValue(i) as Object; if (e != null && map.ContainsKey(e)) a.SetValue(map[e], i); }
                    v = a;
                }
                else if (v is Array) v = ((Array)v).Clone();
                // Lists, dictionaries and plain class instances are shared by reference with the
                // original here, and arrays are copied shallowly. Unity's Instantiate gives the
                // clone its own deep copy of serialized lists and serializable classes. It leaves
                // fields it cannot serialize, such as dictionaries, at whatever the clone's
                // constructor sets.
                f.SetValue(to, v);
            }
        }

        // ---- coroutines and invokes ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e) { return StartCoroutine(owner, e, null); }
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e, string method)
        {
            Routine r = new Routine { owner = owner, method = method };
            r.stack.Push(e);
            routines.Add(r);
            Step(r);
            return r.handle;
        }
        internal static void StopCoroutines(MonoBehaviour owner, string method)
        {
            foreach (Routine r in routines.Where(r => r.owner == owner && (method == null || r.method == method)).ToList()) { r.handle.done = true; routines.Remove(r); }
        }
        static bool Ready(Routine r)
        {
            object w = r.wait;
            if (w == null) return true;
            if (w is WaitForSeconds) return Time.time >= r.waitUntil;
            if (w is WWW) return ((WWW)w).isDone;
            if (w is Coroutine) return ((Coroutine)w).done;
            return true;
        }
        static void Step(Routine r)
        {
            while (r.stack.Count > 0)
            {
                IEnumerator e = r.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { LogException(ex); more = false; r.stack.Clear(); break; }
                if (!more) { r.stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator) { r.stack.Push((IEnumerator)y); continue; }
                r.wait = y;
                if (y is WaitForSeconds) r.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
                return;
            }
            r.handle.done = true;
            routines.Remove(r);
        }
        static void RunRoutines(bool fixedStep)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (!routines.Contains(r) || (r.wait is WaitForFixedUpdate) != fixedStep) continue;
                if (r.owner.destroyed || !r.owner.go.activeInHierarchy) { routines.Remove(r); continue; }
                if (r.wait is WaitForEndOfFrame) continue;
                if (Ready(r)) Step(r);
            }
        }
        internal static void AddInvoke(MonoBehaviour b, string method, float time, float rate) { invokes.Add(new Invocation { owner = b, method = method, at = Time.time + time, rate = rate }); }
        internal static void CancelInvoke(MonoBehaviour b, string method) { invokes.RemoveAll(i => i.owner == b && (method == null || i.method == method)); }
        internal static bool IsInvoking(MonoBehaviour b, string method) { return invokes.Any(i => i.owner == b && (method == null || i.method == method)); }

        // ---- the frame ----
        static IEnumerable<Component> Live()
        {
            foreach (GameObject g in objects.ToArray())
                if (!g.destroyed && g.activeInHierarchy) foreach (Component c in g.components.ToArray()) if (!(c is Transform) && Runs(c)) yield return c;
        }

        /// <summary>Runs one frame of 1/60 s: fixed steps, Start, Update, coroutines, LateUpdate, animation, OnGUI, destroys, level load.</summary>
        public static void Frame()
        {
            Time.BeginFrame();
            foreach (Component c in Live()) if (awoken.Contains(c) && started.Add(c)) { Message(c, "Main"); if (Runs(c)) Message(c, "Start"); }
            float now = Time.time;
            inFixedStep = true;
            while (fixedClock + Time.fixedDeltaTime <= now + 1e-6f)
            {
                fixedClock += Time.fixedDeltaTime;
                Time.fixedTime = fixedClock;
                foreach (Component c in Live()) if (started.Contains(c)) Message(c, "FixedUpdate");
                Physics.Step(Time.fixedDeltaTime);
                RunRoutines(true);
            }
            inFixedStep = false;
            Input.BeginUpdate();
            foreach (Component c in Live()) if (started.Contains(c)) Message(c, "Update");
            foreach (Invocation i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || Time.time < i.at || i.owner.destroyed) continue;
                if (i.rate >= 0) i.at += Mathf.Max(i.rate, 0.001f); else invokes.Remove(i);
                if (i.owner.go.activeInHierarchy) Guarded(i.owner, i.method, null);
            }
            RunRoutines(false);
            foreach (Component c in Live()) if (started.Contains(c)) Message(c, "LateUpdate");
            // Animations advance here, after LateUpdate. Unity evaluates animation before
            // LateUpdate, so there LateUpdate can override animated transforms; here the animation
            // step comes last and wins.
            foreach (Component c in Live()) if (c is Animation) ((Animation)c).Advance(Time.deltaTime);
            foreach (Component c in Live()) if (c is AudioSource) ((AudioSource)c).Advance(Time.deltaTime);
            GUI.RunFrame(Live().OfType<MonoBehaviour>().Where(b => started.Contains(b) && Find(b.GetType(), "OnGUI", 0) != null).ToList(), b => { GUI.changed = false; Message(b, "OnGUI"); });
            foreach (Routine r in routines.ToArray()) if (r.wait is WaitForEndOfFrame && routines.Contains(r)) Step(r);
            foreach (KeyValuePair<Object, float> p in pendingDestroy.ToArray())
                if (Time.time >= p.Value) { pendingDestroy.Remove(p); DestroyNow(p.Key); }
            if (pendingLevel != null) { string l = pendingLevel; pendingLevel = null; LoadNow(l); }
        }

        /// <summary>Takes an object tree out of the scene, as a prefab asset that Instantiate copies.</summary>
        public static T Prefab<T>(T o) where T : Object
        {
            GameObject g = o is Component ? ((Component)(Object)o).gameObject : o as GameObject;
            foreach (GameObject x in Tree(g)) objects.Remove(x);
            return o;
        }

        internal static void RequestLoad(string level) { pendingLevel = level; }
        /// <summary>Destroys what is not kept on load, then has the host build the named scene and wakes it.</summary>
        public static void LoadNow(string level)
        {
            foreach (GameObject g in Roots()) if (!g.keepOnLoad) DestroyNow(g);
            pendingDestroy.RemoveAll(p => p.Key.destroyed);
            Application.loadedLevelName = level;
            Time.levelLoadTime = Time.time;
            Console.WriteLine("scene: " + level);
            BeginScene();
            // No OnLevelWasLoaded message is sent to scripts once the scene is built, unlike the
            // Unity versions that have that message.
            try { if (SceneBuilder != null) SceneBuilder(level); }
            finally { EndScene(); }
        }

        /// <summary>Forgets every object and all state, for a fresh start in the same process.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
            objects.Clear(); awoken.Clear(); started.Clear(); pendingDestroy.Clear(); routines.Clear(); invokes.Clear();
            building = 0; pendingLevel = null; fixedClock = 0; QuitRequested = false;
            Time.Reset(); Input.Reset(); GUI.Reset(); Application.loadedLevelName = "";
        }
    }
}

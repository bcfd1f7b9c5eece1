// Stand-in of the Unity engine (UnityEngine): objects, game objects, components, transforms and scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum Space { World, Self }

    public class Object
    {
        static int nextId;
        internal bool destroyed;
        internal bool keepOnLoad;
        int id = ++nextId;
        string objectName = "";
        public virtual string name { get { return objectName; } set { objectName = value; } }
        public int GetInstanceID() { return id; }
        public HideFlags hideFlags;

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { bool an = IsNull(a), bn = IsNull(b); return an || bn ? an && bn : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
        public override int GetHashCode() { return id; }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object o) { Destroy(o, 0f); }
        public static void Destroy(Object o, float t) { if (!IsNull(o)) Engine.ScheduleDestroy(o, t); }
        public static void DestroyImmediate(Object o) { if (!IsNull(o)) Engine.DestroyNow(o); }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o is Component ? ((Component)o).gameObject : o as GameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true; else if (o != null) o.keepOnLoad = true;
        }
        public static Object Instantiate(Object original) { return Engine.Clone(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null, null); }
        public static Object FindObjectOfType(Type t) { foreach (Object o in Engine.FindAll(t)) return o; return null; }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        /// <summary>As Unity's, the array's run-time type is an array of the asked type, so callers may cast it.</summary>
        public static Object[] FindObjectsOfType(Type t) { return (Object[])Typed(Engine.FindAll(t), t); }
        internal static Array Typed<E>(List<E> items, Type t) { Array a = Array.CreateInstance(t, items.Count); for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i); return a; }

        internal virtual Object CloneShallow() { return (Object)MemberwiseClone(); }
        internal void ResetIdentity() { id = ++nextId; destroyed = false; keepOnLoad = false; }
    }

    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 4, NotEditable = 8, HideAndDontSave = 13 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) { this.name = name; AddComponent(typeof(Transform)); Engine.Register(this); }
        public GameObject(string name, params Type[] components) : this(name) { foreach (Type t in components) AddComponent(t); }
        internal GameObject(bool noTransform) { }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy { get { Transform p = transform.parent; return activeSelfFlag && (p == null || p.gameObject.activeInHierarchy); } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            bool was = activeInHierarchy; activeSelfFlag = value;
            if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
        }
        public void SetActiveRecursively(bool value)
        {
            foreach (Transform c in transform.children.ToArray()) c.gameObject.SetActiveRecursively(value);
            SetActive(value);
        }
        public bool CompareTag(string t) { return tag == t; }

        public Component AddComponent(Type t)
        {
            Component c = (Component)Activator.CreateInstance(t);
            c.go = this; components.Add(c);
            Engine.ComponentAdded(c);
            return c;
        }
        public Component AddComponent(string typeName) { return AddComponent(Engine.TypeByName(typeName)); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component GetComponent(Type t) { foreach (Component c in components) if (!c.destroyed && t.IsInstanceOfType(c)) return c; return null; }
        public Component GetComponent(string typeName) { Type t = Engine.TypeByName(typeName); return t == null ? null : GetComponent(t); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component[] GetComponents(Type t) { return components.FindAll(c => !c.destroyed && t.IsInstanceOfType(c)).ToArray(); }
        public T[] GetComponents<T>() where T : Component { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c); }
        public Component GetComponentInChildren(Type t)
        {
            if (!activeInHierarchy) return null;
            Component c = GetComponent(t); if (c != null) return c;
            foreach (Transform ch in transform.children) { c = ch.gameObject.GetComponentInChildren(t); if (c != null) return c; }
            return null;
        }
        public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }
        public Component[] GetComponentsInChildren(Type t) { return GetComponentsInChildren(t, false); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive)
        {
            List<Component> list = new List<Component>(); CollectInChildren(t, includeInactive, list); return list.ToArray();
        }
        internal void CollectInChildren(Type t, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !activeInHierarchy) return;
            list.AddRange(GetComponents(t));
            foreach (Transform ch in transform.children) ch.gameObject.CollectInChildren(t, includeInactive, list);
        }
        public T[] GetComponentsInChildren<T>() where T : Component { return Array.ConvertAll(GetComponentsInChildren(typeof(T)), c => (T)c); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)c); }

        public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }
        public void SendMessage(string method, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (Component c in components.ToArray()) if (c is MonoBehaviour && !c.destroyed) any |= Engine.Send((MonoBehaviour)c, method, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
        }
        public void SendMessageUpwards(string method) { SendMessageUpwards(method, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string method, object value) { SendMessageUpwards(method, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string method, object value, SendMessageOptions options)
        {
            for (Transform t = transform; t != null; t = t.parent) t.gameObject.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
        }
        public void BroadcastMessage(string method) { BroadcastMessage(method, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string method, object value) { BroadcastMessage(method, value, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string method, SendMessageOptions options) { BroadcastMessage(method, null, options); }
        public void BroadcastMessage(string method, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
            foreach (Transform ch in transform.children.ToArray()) ch.gameObject.BroadcastMessage(method, value, options);
        }

        public static GameObject Find(string path)
        {
            if (path.Contains("/"))
            {
                string p = path.TrimStart('/'); int i = p.IndexOf('/');
                foreach (GameObject g in Engine.Roots()) if (g.activeInHierarchy && g.name == p.Substring(0, i)) { Transform t = g.transform.Find(p.Substring(i + 1)); if (t != null && t.gameObject.activeInHierarchy) return t.gameObject; }
                return null;
            }
            foreach (GameObject g in Engine.AllObjects()) if (g.name == path && g.activeInHierarchy) return g;
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag) { foreach (GameObject g in Engine.AllObjects()) if (g.tag == tag && g.activeInHierarchy) return g; return null; }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.AllObjects().FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray(); }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool CompareTag(string t) { return go.tag == t; }
        public Rigidbody rigidbody { get { return go.rigidbody; } }
        public Renderer renderer { get { return go.renderer; } }
        public Collider collider { get { return go.collider; } }
        public AudioSource audio { get { return go.audio; } }
        public Animation animation { get { return go.animation; } }
        public Camera camera { get { return go.camera; } }
        public Light light { get { return go.light; } }
        public GUITexture guiTexture { get { return go.guiTexture; } }
        public GUIText guiText { get { return go.guiText; } }
        public ParticleEmitter particleEmitter { get { return go.particleEmitter; } }
        public Component GetComponent(Type t) { return go.GetComponent(t); }
        public Component GetComponent(string t) { return go.GetComponent(t); }
        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public Component[] GetComponents(Type t) { return go.GetComponents(t); }
        public T[] GetComponents<T>() where T : Component { return go.GetComponents<T>(); }
        public Component GetComponentInChildren(Type t) { return go.GetComponentInChildren(t); }
        public T GetComponentInChildren<T>() where T : Component { return go.GetComponentInChildren<T>(); }
        public Component[] GetComponentsInChildren(Type t) { return go.GetComponentsInChildren(t); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return go.GetComponentsInChildren(t, includeInactive); }
        public T[] GetComponentsInChildren<T>() where T : Component { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return go.GetComponentsInChildren<T>(includeInactive); }
        public void SendMessage(string m) { go.SendMessage(m); }
        public void SendMessage(string m, object v) { go.SendMessage(m, v); }
        public void SendMessage(string m, object v, SendMessageOptions o) { go.SendMessage(m, v, o); }
        public void SendMessage(string m, SendMessageOptions o) { go.SendMessage(m, o); }
        public void SendMessageUpwards(string m) { go.SendMessageUpwards(m); }
        public void SendMessageUpwards(string m, object v) { go.SendMessageUpwards(m, v); }
        public void SendMessageUpwards(string m, object v, SendMessageOptions o) { go.SendMessageUpwards(m, v, o); }
        public void BroadcastMessage(string m) { go.BroadcastMessage(m); }
        public void BroadcastMessage(string m, object v) { go.BroadcastMessage(m, v); }
        public void BroadcastMessage(string m, object v, SendMessageOptions o) { go.BroadcastMessage(m, v, o); }
        public void BroadcastMessage(string m, SendMessageOptions o) { go.BroadcastMessage(m, o); }
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;
        public bool enabled
        {
            get { return enabledFlag; }
            set { if (enabledFlag == value) return; enabledFlag = value; Engine.EnabledChanged(this, value); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public bool useGUILayout = true;
        public virtual void Main() { }
        public virtual void Start() { }
        public virtual void Update() { }
        public virtual void FixedUpdate() { }
        public virtual void OnTriggerEnter(Collider other) { }

        public static void print(object message) { Debug.Log(message); }
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string method) { return StartCoroutine(method, null); }
        public Coroutine StartCoroutine(string method, object value)
        {
            object r = Engine.Call(this, method, value);
            return r is IEnumerator ? Engine.StartCoroutine(this, (IEnumerator)r, method) : null;
        }
        public void StopCoroutine(string method) { Engine.StopCoroutines(this, method); }
        public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }
        public void Invoke(string method, float time) { Engine.AddInvoke(this, method, time, -1f); }
        public void InvokeRepeating(string method, float time, float rate) { Engine.AddInvoke(this, method, time, rate); }
        public void CancelInvoke() { Engine.CancelInvoke(this, null); }
        public void CancelInvoke(string method) { Engine.CancelInvoke(this, method); }
        public bool IsInvoking(string method) { return Engine.IsInvoking(this, method); }
        public bool IsInvoking() { return Engine.IsInvoking(this, null); }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentT;
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentT; }
            set
            {
                Vector3 p = position; Quaternion r = rotation;
                if (parentT != null) parentT.children.Remove(this);
                parentT = value;
                if (value != null) value.children.Add(this);
                position = p; rotation = r;
            }
        }
        internal void SetParentLocal(Transform p) { if (parentT != null) parentT.children.Remove(this); parentT = p; if (p != null) p.children.Add(this); }
        public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int i) { return children[i]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform found = null;
                foreach (Transform c in t.children) if (c.name == part) { found = c; break; }
                if (found == null) return null;
                t = found;
            }
            return t;
        }
        public Transform FindChild(string name) { return Find(name); }
        public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.parentT) if (t == p) return true; return false; }
        public void DetachChildren() { foreach (Transform c in children.ToArray()) c.parent = null; }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
        public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
        public Matrix4x4 localToWorldMatrix { get { return Matrix4x4.TRS(position, rotation, lossyScale); } }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(p, lossyScale); }
        public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale; Vector3 l = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 TransformDirection(float x, float y, float z) { return rotation * new Vector3(x, y, z); }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
        public Vector3 InverseTransformDirection(float x, float y, float z) { return InverseTransformDirection(new Vector3(x, y, z)); }
        public void Translate(Vector3 d) { Translate(d, Space.Self); }
        public void Translate(Vector3 d, Space s) { position += s == Space.Self ? TransformDirection(d) : d; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Translate(float x, float y, float z, Space s) { Translate(new Vector3(x, y, z), s); }
        public void Translate(Vector3 d, Transform relativeTo) { position += relativeTo != null ? relativeTo.TransformDirection(d) : d; }
        public void Rotate(Vector3 e) { Rotate(e, Space.Self); }
        public void Rotate(Vector3 e, Space s)
        {
            Quaternion q = Quaternion.Euler(e);
            if (s == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void Rotate(float x, float y, float z, Space s) { Rotate(new Vector3(x, y, z), s); }
        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
        public void Rotate(Vector3 axis, float angle, Space s)
        {
            if (s == Space.Self) localRotation = localRotation * Quaternion.AngleAxis(angle, axis); else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point); rotation = q * rotation;
        }
        public void RotateAround(Vector3 axis, float angle) { Rotate(axis, angle, Space.World); }
        public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
        public void LookAt(Transform target, Vector3 up) { LookAt(target.position, up); }
        public void LookAt(Vector3 target) { LookAt(target, Vector3.up); }
        public void LookAt(Vector3 target, Vector3 up) { if ((target - position).sqrMagnitude > 1e-9f) rotation = Quaternion.LookRotation(target - position, up); }
    }

    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type t) { } public RequireComponent(Type a, Type b) { } }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    public class YieldInstruction { }
    public class Coroutine : YieldInstruction { internal bool done; }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
}

// Stand-in of the UnityScript runtime (UnityScript.Lang): the dynamic Array (a real list), the length
// extension and the enumeration helpers that compiled UnityScript calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array : IList
    {
        readonly List<object> items = new List<object>();
        public Array() { }
        public Array(IEnumerable values) { foreach (object v in values) items.Add(v); }
        public static implicit operator Array(System.Array a) { return new Array(a); }
        public int length
        {
            get { return items.Count; }
            set { while (items.Count < value) items.Add(null); if (items.Count > value) items.RemoveRange(value, items.Count - value); }
        }
        public object this[int i]
        {
            get { return items[i]; }
            set { if (i >= items.Count) length = i + 1; items[i] = value; }
        }
        public int push(object v) { items.Add(v); return items.Count; }
        public int Push(object v) { return push(v); }
        public object pop() { object v = items[items.Count - 1]; items.RemoveAt(items.Count - 1); return v; }
        public object shift() { object v = items[0]; items.RemoveAt(0); return v; }
        public int Add(object v) { items.Add(v); return items.Count - 1; }
        public void RemoveAt(int i) { items.RemoveAt(i); }
        public void Clear() { items.Clear(); }
        public System.Array ToBuiltin(Type t) { System.Array a = System.Array.CreateInstance(t, items.Count); for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i); return a; }
        public string join(string sep) { return string.Join(sep, items); }
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        bool IList.Contains(object v) { return items.Contains(v); }
        int IList.IndexOf(object v) { return items.IndexOf(v); }
        void IList.Insert(int i, object v) { items.Insert(i, v); }
        void IList.Remove(object v) { items.Remove(v); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        void ICollection.CopyTo(System.Array a, int i) { ((ICollection)items).CopyTo(a, i); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return items; } }
        public override string ToString() { return join(","); }
    }

    public static class Extensions
    {
        public static int get_length(object o)
        {
            if (o is System.Array) return ((System.Array)o).Length;
            if (o is string) return ((string)o).Length;
            if (o is ICollection) return ((ICollection)o).Count;
            return 0;
        }
    }

    public static class UnityRuntimeServices
    {
        class ListEnumerator : IEnumerator
        {
            internal readonly IList list; internal int index = -1;
            public ListEnumerator(IList l) { list = l; }
            public object Current { get { return list[index]; } }
            public bool MoveNext() { return ++index < list.Count; }
            public void Reset() { index = -1; }
        }
        public static IEnumerator GetEnumerator(object o)
        {
            if (o is IList) return new ListEnumerator((IList)o);
            if (o is IEnumerable) return ((IEnumerable)o).GetEnumerator();
            return new object[0].GetEnumerator();
        }
        /// <summary>Writes back the current element of a foreach loop after its body changed it.</summary>
        public static void Update(IEnumerator e, object value)
        {
            ListEnumerator le = e as ListEnumerator;
            if (le != null && !le.list.IsReadOnly && le.index >= 0 && le.index < le.list.Count && !ReferenceEquals(le.list[le.index], value)) le.list[le.index] = value;
        }
    }
}

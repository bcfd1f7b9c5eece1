// Stand-in of the uniSWF tweening engine (pumpkin.tweener): a tween moves the named number properties of its target
// from their value when it starts (after "delay") to the given value over "time" seconds, eased by "transition",
// frame by frame, then calls OnComplete. A new tween takes over the properties that an older tween on the same
// target was moving.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace pumpkin.tweener
{
    /// <summary>
    /// Tweens are stepped every frame by a runner object, made on the first addTween and kept
    /// across scene loads. Once its delay has passed, a tween reads its start values by reflection
    /// and writes from + (to − from) × eased progress. A finished tween leaves the list before its
    /// completion callback runs. A tween whose properties have all been taken over by a newer one
    /// is removed.
    /// </summary>
    public class TweenerObj
    {
        public delegate void Callback();

        internal object target;
        internal float time, delay, clock;
        internal Tweener.TransitionType transition = Tweener.TransitionType.linear;
        internal Dictionary<string, float> to = new Dictionary<string, float>(), from;
        internal Callback complete;

        public TweenerObj OnComplete(Callback callback) { complete = callback; return this; }

        internal float Get(string p)
        {
            PropertyInfo pi = target.GetType().GetProperty(p);
            if (pi != null) return System.Convert.ToSingle(pi.GetValue(target, null));
            FieldInfo fi = target.GetType().GetField(p);
            return fi == null ? 0f : System.Convert.ToSingle(fi.GetValue(target));
        }
        internal void Set(string p, float v)
        {
            PropertyInfo pi = target.GetType().GetProperty(p);
            if (pi != null && pi.CanWrite) { pi.SetValue(target, v, null); return; }
            FieldInfo fi = target.GetType().GetField(p);
            if (fi != null) fi.SetValue(target, v);
        }
        /// <summary>Advances the tween; true when it has ended.</summary>
        internal bool Step(float dt)
        {
            clock += dt;
            if (clock < delay) return false;
            if (from == null) from = to.Keys.ToDictionary(p => p, Get);
            float k = time <= 0 ? 1 : Mathf.Clamp01((clock - delay) / time);
            float e = Tweener.Ease(transition, k);
            foreach (KeyValuePair<string, float> p in to.ToArray()) Set(p.Key, from[p.Key] + (p.Value - from[p.Key]) * e);
            return k >= 1;
        }
    }

    public static class Tweener
    {
        public enum TransitionType { linear, easeInCubic, easeOutCubic, easeInOutCubic }

        static readonly List<TweenerObj> tweens = new List<TweenerObj>();
        static TweenRunner runner;

        public static TweenerObj addTween(object target, Hashtable args)
        {
            TweenerObj t = new TweenerObj { target = target };
            foreach (DictionaryEntry a in args)
            {
                string key = a.Key.ToString();
                if (key == "time") t.time = System.Convert.ToSingle(a.Value);
                else if (key == "delay") t.delay = System.Convert.ToSingle(a.Value);
                else if (key == "transition") t.transition = a.Value is TransitionType ? (TransitionType)a.Value : (TransitionType)Enum.Parse(typeof(TransitionType), a.Value.ToString(), true);
                else t.to[key] = System.Convert.ToSingle(a.Value);
            }
            foreach (TweenerObj old in tweens) if (old.target == target) foreach (string p in t.to.Keys) old.to.Remove(p);
            tweens.RemoveAll(old => old.target == target && old.to.Count == 0);
            tweens.Add(t);
            if (runner == null)
            {
                GameObject g = new GameObject("Tweener");
                UnityEngine.Object.DontDestroyOnLoad(g);
                runner = g.AddComponent<TweenRunner>();
            }
            return t;
        }

        public static void removeTweens(object target) { tweens.RemoveAll(t => t.target == target); }

        internal static float Ease(TransitionType type, float k)
        {
            switch (type)
            {
                case TransitionType.easeInCubic: return k * k * k;
                case TransitionType.easeOutCubic: { float u = k - 1; return u * u * u + 1; }
                case TransitionType.easeInOutCubic: return k < 0.5f ? 4 * k * k * k : 1 - Mathf.Pow(-2 * k + 2, 3) / 2;
                default: return k;
            }
        }

        internal static void Update(float dt)
        {
            foreach (TweenerObj t in tweens.ToArray())
            {
                if (!tweens.Contains(t) || !t.Step(dt)) continue;
                tweens.Remove(t);
                if (t.complete != null) t.complete();
            }
        }
    }

    /// <summary>Runs the tweens once a frame.</summary>
    internal class TweenRunner : MonoBehaviour
    {
        void Update() { Tweener.Update(Time.deltaTime); }
    }
}

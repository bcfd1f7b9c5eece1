// Stand-in of the Unity engine (UnityEngine): rendering, audio and animation, plain. Textures and clips are blank
// placeholders with a size or length; audio and animation clips "play" for their length.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width = 64, height = 64;
        public TextureWrapMode wrapMode;
        public FilterMode filterMode;
        public int anisoLevel;
    }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureFormat { Alpha8 = 1, ARGB4444, RGB24, RGBA32, ARGB32 }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Compress(bool highQuality) { }
        /// <summary>What was drawn into this texture (ReadPixels from a render target), bottom layer first.</summary>
        public readonly List<Texture> layers = new List<Texture>();
        public void ReadPixels(Rect source, int x, int y) { layers.Clear(); if (RenderTexture.active != null) layers.AddRange(RenderTexture.active.layers); }
        public void ReadPixels(Rect source, int x, int y, bool mip) { ReadPixels(source, x, y); }
        public Color GetPixel(int x, int y) { return Color.white; }
        public void SetPixel(int x, int y, Color c) { }
    }
    public class RenderTexture : Texture
    {
        public RenderTexture(int w, int h, int depth) { width = w; height = h; }
        public bool isPowerOfTwo;
        /// <summary>The textures that cameras drew into this target since it was last cleared, bottom layer first.</summary>
        public readonly List<Texture> layers = new List<Texture>();
        public bool Create() { return true; }
        public void DiscardContents() { }
        public static RenderTexture active;
        public static RenderTexture GetTemporary(int w, int h) { return new RenderTexture(w, h, 0); }
        public static RenderTexture GetTemporary(int w, int h, int d) { return new RenderTexture(w, h, d); }
        public static void ReleaseTemporary(RenderTexture t) { }
    }
    public class Font : Object { }
    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector3[] normals = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];
        public Color[] colors = new Color[0];
        public Bounds bounds;
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; }
    }
    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
        public bool isSupported { get { return true; } }
    }
    public class Material : Object
    {
        public Shader shader;
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material(Shader s) { shader = s; }
        public Material(Material m) { shader = m.shader; color = m.color; mainTexture = m.mainTexture; foreach (var p in m.props) props[p.Key] = p.Value; }
        public Material(string contents) { }
        public void SetTexture(string n, Texture t) { if (n == "_MainTex") mainTexture = t; props[n] = t; }
        public Texture GetTexture(string n) { object v; return n == "_MainTex" ? mainTexture : props.TryGetValue(n, out v) ? v as Texture : null; }
        public void SetColor(string n, Color c) { if (n == "_Color") color = c; props[n] = c; }
        public Color GetColor(string n) { object v; return n == "_Color" ? color : props.TryGetValue(n, out v) && v is Color ? (Color)v : Color.black; }
        public void SetFloat(string n, float f) { props[n] = f; }
        public float GetFloat(string n) { object v; return props.TryGetValue(n, out v) && v is float ? (float)v : 0f; }
        public void SetVector(string n, Vector4 v) { props[n] = v; }
        public void SetTextureOffset(string n, Vector2 o) { if (n == "_MainTex") mainTextureOffset = o; props[n + "_ST"] = o; }
        public Vector2 GetTextureOffset(string n) { return mainTextureOffset; }
        public void SetTextureScale(string n, Vector2 s) { if (n == "_MainTex") mainTextureScale = s; }
        public bool HasProperty(string n) { return true; }
        public int passCount { get { return 1; } }
        public bool SetPass(int p) { return true; }
    }
    public enum PhysicMaterialCombine { Average, Multiply, Minimum, Maximum }
    public class PhysicMaterial : Object
    {
        public float dynamicFriction = 0.6f, staticFriction = 0.6f, dynamicFriction2, staticFriction2, bounciness;
        public PhysicMaterialCombine frictionCombine, bounceCombine;
    }

    public class Renderer : Component
    {
        bool on = true;
        public bool enabled { get { return on; } set { on = value; } }
        Material[] mats = new Material[] { new Material((Shader)null) };
        public Material material { get { return mats[0]; } set { mats[0] = value; } }
        public Material sharedMaterial { get { return mats[0]; } set { mats[0] = value; } }
        public Material[] materials { get { return mats; } set { mats = value; } }
        public Material[] sharedMaterials { get { return mats; } set { mats = value; } }
        public bool castShadows, receiveShadows;
        public bool isVisible { get { return on; } }
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }
    public class ParticleRenderer : Renderer { }
    public class TrailRenderer : Renderer { public float time, startWidth, endWidth; public bool autodestruct; }
    public class LineRenderer : Renderer
    {
        public void SetPosition(int i, Vector3 p) { }
        public void SetVertexCount(int n) { }
        public void SetWidth(float a, float b) { }
        public void SetColors(Color a, Color b) { }
    }
    public class MeshFilter : Component { public Mesh mesh = new Mesh(), sharedMesh; }

    public enum CameraClearFlags { Skybox = 1, SolidColor, Depth, Nothing }
    public enum DepthTextureMode { None = 0, Depth = 1 }
    public class Camera : Behaviour
    {
        public static Camera main { get { foreach (Object o in Engine.FindAll(typeof(Camera))) if (((Camera)o).tag == "MainCamera") return (Camera)o; return null; } }
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return Engine.FindAll(typeof(Camera)).Cast<Camera>().ToArray(); } }
        public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000, depth, orthographicSize = 5, aspect = 4f / 3f;
        public bool orthographic;
        public Color backgroundColor = Color.black;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public int cullingMask = -1;
        public Rect rect = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture;
        public float[] layerCullDistances = new float[32];
        public DepthTextureMode depthTextureMode;
        public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }
        public float pixelWidth { get { return Screen.width; } }
        public float pixelHeight { get { return Screen.height; } }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 l = transform.InverseTransformPoint(p);
            float f = Screen.height / 2f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            return l.z == 0 ? new Vector3(Screen.width / 2f, Screen.height / 2f, 0) : new Vector3(Screen.width / 2f + l.x * f / l.z, Screen.height / 2f + l.y * f / l.z, l.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 p) { Vector3 s = WorldToScreenPoint(p); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            float f = Screen.height / 2f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            return transform.TransformPoint(new Vector3((s.x - Screen.width / 2f) * s.z / f, (s.y - Screen.height / 2f) * s.z / f, s.z));
        }
        public Vector3 ViewportToWorldPoint(Vector3 v) { return ScreenToWorldPoint(new Vector3(v.x * Screen.width, v.y * Screen.height, v.z)); }
        public Ray ScreenPointToRay(Vector3 s) { Vector3 p = ScreenToWorldPoint(new Vector3(s.x, s.y, 1)); return new Ray(transform.position, p - transform.position); }
        public Ray ViewportPointToRay(Vector3 v) { return ScreenPointToRay(new Vector3(v.x * Screen.width, v.y * Screen.height, 0)); }
        /// <summary>Draws into targetTexture (cleared unless clearFlags is Depth or Nothing) the enabled GUITextures on the layers of cullingMask, if this camera has a GUILayer.</summary>
        public void Render()
        {
            if (targetTexture == null) return;
            if (clearFlags != CameraClearFlags.Depth && clearFlags != CameraClearFlags.Nothing) targetTexture.layers.Clear();
            if (GetComponent<GUILayer>() == null) return;
            foreach (GUITexture g in Engine.FindAll(typeof(GUITexture))) if (g.texture != null && (cullingMask & 1 << g.gameObject.layer) != 0) targetTexture.layers.Add(g.texture);
        }
        public void RenderWithShader(Shader s, string tag) { }
        public void ResetAspect() { }
    }
    public enum LightType { Spot, Directional, Point }
    public enum LightShadows { None, Hard, Soft }
    public enum LightRenderMode { Auto, ForcePixel, ForceVertex }
    public class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1, range = 10, spotAngle = 30, shadowStrength = 1, shadowSoftnessFade = 1;
        public LightShadows shadows;
        public LightRenderMode renderMode;
    }
    public class LensFlare : Behaviour { public float brightness; public Color color; }
    public class Skybox : Behaviour { public Material material; }
    public class Projector : Behaviour { public Material material; }
    public class Halo : Behaviour { }
    public class GUIElement : Behaviour { public bool HitTest(Vector3 p) { return false; } }
    public class GUILayer : Behaviour { }
    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = Color.grey;
        public Rect pixelInset;
    }
    public class GUIText : GUIElement
    {
        public string text = "";
        public Material material = new Material((Shader)null);
        public Font font;
        public Vector2 pixelOffset;
        public TextAnchor anchor;
        public TextAlignment alignment;
        public int fontSize;
    }
    public enum TextAlignment { Left, Center, Right }
    public class TextMesh : Component { public string text = ""; public Font font; public Color color; }

    public struct Particle { public Vector3 position, velocity; public float energy, startEnergy, size, rotation; public Color color; }
    public class ParticleEmitter : Component
    {
        bool on = true;
        public bool enabled { get { return on; } set { on = value; } }
        public bool emit = true, useWorldSpace = true;
        public float minEmission, maxEmission, minEnergy, maxEnergy, minSize, maxSize, emitterVelocityScale;
        public Vector3 worldVelocity, localVelocity, rndVelocity;
        public Particle[] particles = new Particle[0];
        public int particleCount { get { return particles.Length; } }
        public void Emit() { Emit(1); }
        public void Emit(int count) { particles = particles.Concat(Enumerable.Repeat(new Particle { position = transform.position, energy = maxEnergy }, count)).ToArray(); }
        public void Emit(Vector3 pos, Vector3 vel, float size, float energy, Color color) { particles = particles.Concat(new[] { new Particle { position = pos, velocity = vel, size = size, energy = energy, color = color } }).ToArray(); }
        public void ClearParticles() { particles = new Particle[0]; }
    }
    public class EllipsoidParticleEmitter : ParticleEmitter { }
    public class MeshParticleEmitter : ParticleEmitter { }
    public class ParticleAnimator : Component { public Color[] colorAnimation = new Color[5]; public bool autodestruct, doesAnimateColor; public Vector3 force, worldRotationAxis; public float damping; }
    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Emit(int n) { }
    }

    // ---- audio ----
    public class AudioClip : Object
    {
        public float length = 2f;
        public int samples { get { return (int)(length * frequency); } }
        public int frequency = 44100;
        public bool isReadyToPlay = true;
    }
    public enum AudioRolloffMode { Logarithmic, Linear, Custom }
    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1, minDistance = 1, maxDistance = 500, panLevel = 1, time, priority = 128, dopplerLevel = 1, spread;
        public bool loop, playOnAwake = true, mute, ignoreListenerVolume, bypassEffects;
        public AudioRolloffMode rolloffMode;
        bool playing;
        public bool isPlaying { get { return playing; } }
        AudioClip lastPrinted;
        /// <summary>Starts the clip; the host prints "play: OBJECT CLIP" when a source starts a clip other than its last.</summary>
        public void Play()
        {
            playing = clip != null; time = 0;
            if (playing && clip != lastPrinted) { lastPrinted = clip; Console.WriteLine("play: " + name + " " + clip.name); }
        }
        public void Play(ulong delay) { Play(); }
        public void Stop() { playing = false; }
        public void Pause() { playing = false; }
        /// <summary>Plays the clip once beside the source's own; the host prints "play: OBJECT CLIP" for each one-shot.</summary>
        public void PlayOneShot(AudioClip c) { if (c != null) Console.WriteLine("play: " + name + " " + c.name); }
        public void PlayOneShot(AudioClip c, float volumeScale) { PlayOneShot(c); }
        /// <summary>A one-shot at the point, from the temporary object that Unity names "One shot audio".</summary>
        public static void PlayClipAtPoint(AudioClip c, Vector3 p) { if (c != null) Console.WriteLine("play: One shot audio " + c.name); }
        public static void PlayClipAtPoint(AudioClip c, Vector3 p, float v) { PlayClipAtPoint(c, p); }
        internal void Advance(float dt)
        {
            if (!playing || clip == null) return;
            time += dt * Mathf.Abs(pitch);
            if (time >= clip.length) { if (loop) time -= clip.length; else { playing = false; time = 0; } }
        }
        internal void Awake() { if (playOnAwake && clip != null) Play(); }
    }
    public class AudioReverbZone : Behaviour { }
    public class AudioLowPassFilter : Behaviour { public float cutoffFrequency = 5000; }

    // ---- animation ----
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers, PlayNow }
    public enum AnimationBlendMode { Blend, Additive }
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public float Evaluate(float t)
        {
            if (keys == null || keys.Length == 0) return 0;
            if (t <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (t <= keys[i].time) return Mathf.Lerp(keys[i - 1].value, keys[i].value, (t - keys[i - 1].time) / (keys[i].time - keys[i - 1].time));
            return keys[keys.Length - 1].value;
        }
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1) { return new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1)); }
    }
    public struct Keyframe { public float time, value, inTangent, outTangent; public Keyframe(float t, float v) { time = t; value = v; inTangent = outTangent = 0; } }
    /// <summary>A clip of a given length; the host may give it curves, each setting a float field of a component on the animated object.</summary>
    public class AnimationClip : Object
    {
        public float length = 1f;
        public WrapMode wrapMode;
        public float frameRate = 30;
        internal readonly List<KeyValuePair<string, AnimationCurve>> curves = new List<KeyValuePair<string, AnimationCurve>>();
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            curves.Add(new KeyValuePair<string, AnimationCurve>(type.Name + "." + propertyName, curve));
            if (curve.keys.Length > 0) length = Mathf.Max(length, curve.keys[curve.keys.Length - 1].time);
        }
        public void AddEvent(AnimationEvent e) { }
    }
    public class AnimationEvent { public float time; public string functionName; }
    public class AnimationState
    {
        public AnimationClip clip;
        public string name;
        public float time, speed = 1, weight, length;
        public bool enabled;
        public WrapMode wrapMode;
        public int layer;
        public AnimationBlendMode blendMode;
        public float normalizedTime { get { return length > 0 ? time / length : 0; } set { time = value * length; } }
        public float normalizedSpeed { get { return length > 0 ? speed / length : 0; } set { speed = value * length; } }
        public void AddMixingTransform(Transform t) { }
    }
    public class Animation : Behaviour, IEnumerable
    {
        public AnimationClip clip;
        public bool playAutomatically = true;
        public WrapMode wrapMode;
        public bool animatePhysics;
        readonly List<AnimationState> states = new List<AnimationState>();

        public AnimationState this[string name] { get { return State(name); } }
        AnimationState State(string name)
        {
            AnimationState s = states.FirstOrDefault(x => x.name == name);
            if (s == null && clip != null && clip.name == name) { AddClip(clip, name); s = states.Last(); }
            return s;
        }
        public void AddClip(AnimationClip c, string name)
        {
            states.RemoveAll(x => x.name == name);
            states.Add(new AnimationState { clip = c, name = name, length = c.length, wrapMode = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode });
        }
        public int GetClipCount() { return states.Count; }
        public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }
        public bool isPlaying { get { return states.Any(s => s.enabled); } }
        public bool IsPlaying(string name) { AnimationState s = State(name); return s != null && s.enabled; }
        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
        public bool Play(string name, PlayMode mode)
        {
            AnimationState s = State(name);
            if (s == null) return false;
            foreach (AnimationState o in states) if (o != s) o.enabled = false;
            s.enabled = true; s.weight = 1; s.time = s.speed < 0 ? s.length : 0;
            Apply(s);
            return true;
        }
        public void CrossFade(string name) { Play(name); }
        public void CrossFade(string name, float fade) { Play(name); }
        public void CrossFade(string name, float fade, PlayMode mode) { Play(name); }
        public void Blend(string name) { Play(name); }
        public void Blend(string name, float w) { Play(name); }
        public void Blend(string name, float w, float fade) { Play(name); }
        public AnimationState PlayQueued(string name) { Play(name); return State(name); }
        public AnimationState PlayQueued(string name, QueueMode q) { Play(name); return State(name); }
        public void Stop() { foreach (AnimationState s in states) { s.enabled = false; s.time = 0; } }
        public void Stop(string name) { AnimationState s = State(name); if (s != null) { s.enabled = false; s.time = 0; } }
        public void Rewind() { foreach (AnimationState s in states) s.time = 0; }
        public void Rewind(string name) { AnimationState s = State(name); if (s != null) s.time = 0; }
        public void Sample() { foreach (AnimationState s in states) if (s.enabled) Apply(s); }
        internal void Awake() { if (clip != null && State(clip.name) == null) AddClip(clip, clip.name); if (playAutomatically && clip != null) Play(clip.name); }
        internal void Advance(float dt)
        {
            foreach (AnimationState s in states.ToArray())
            {
                if (!s.enabled) continue;
                s.time += dt * s.speed;
                WrapMode w = s.wrapMode;
                if (w == WrapMode.Loop) { if (s.length > 0) s.time = Mathf.Repeat(s.time, s.length); }
                else if (w == WrapMode.PingPong) { }
                else if (w == WrapMode.ClampForever) s.time = Mathf.Clamp(s.time, 0, s.length);
                else if (s.time > s.length || s.time < 0) { s.time = Mathf.Clamp(s.time, 0, s.length); Apply(s); s.enabled = false; continue; }
                Apply(s);
            }
        }
        void Apply(AnimationState s)
        {
            float t = s.wrapMode == WrapMode.PingPong ? Mathf.PingPong(s.time, s.length) : s.time;
            foreach (KeyValuePair<string, AnimationCurve> c in s.clip.curves)
            {
                string[] p = c.Key.Split('.');
                foreach (Component comp in gameObject.components)
                    if (comp.GetType().Name == p[0])
                    {
                        System.Reflection.FieldInfo f = comp.GetType().GetField(p[1]);
                        if (f != null && f.FieldType == typeof(float)) f.SetValue(comp, c.Value.Evaluate(t));
                    }
            }
        }
    }
}

namespace UnityEngine
{
    /// <summary>Editor-only drawing of gizmos; nothing is drawn here.</summary>
    public static class Gizmos
    {
        public static Color color;
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawLine(Vector3 a, Vector3 b) { }
    }
}

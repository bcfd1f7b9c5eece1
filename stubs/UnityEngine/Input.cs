// Stand-in of the Unity engine (UnityEngine): time, input, screen, application, debug log, settings.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public const float FrameTime = 1f / 60f;
        static float frameDelta = FrameTime, clock, real;
        public static float time { get { return Engine.inFixedStep ? fixedTime : clock; } }
        public static float deltaTime { get { return Engine.inFixedStep ? fixedDeltaTime : frameDelta; } }
        /// <summary>
        /// Returns deltaTime unsmoothed, unlike Unity, which averages it over recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float fixedDeltaTime = 0.02f;
        public static float fixedTime { get; internal set; }
        public static float timeScale = 1f;
        public static float realtimeSinceStartup { get { return real; } }
        public static int frameCount { get; private set; }
        internal static float levelLoadTime;
        public static float timeSinceLevelLoad { get { return clock - levelLoadTime; } }
        /// <summary>
        /// Each frame advances deltaTime and time by a fixed 1/60 s scaled by timeScale, and
        /// realtimeSinceStartup by an unscaled 1/60 s, whereas Unity measures real elapsed time.
        /// </summary>
        internal static void BeginFrame() { frameCount++; frameDelta = FrameTime * timeScale; clock += frameDelta; real += FrameTime; }
        internal static void Reset() { frameDelta = FrameTime; clock = real = 0; fixedTime = 0; frameCount = 0; timeScale = 1f; fixedDeltaTime = 0.02f; levelLoadTime = 0; }
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Clear, Return, Pause, Escape, Space, Delete, KeypadEnter,
        UpArrow, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0, Mouse1, Mouse2, JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId; public Vector2 position, deltaPosition; public float deltaTime; public int tapCount; public TouchPhase phase;
    }

    /// <summary>Keys, buttons and axes are held and released by the host; a key or button is "down" in the frame after it is first held.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
        static readonly HashSet<string> buttons = new HashSet<string>(), buttonsBefore = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static HashSet<KeyCode> frameKeys = new HashSet<KeyCode>(), frameKeysBefore = new HashSet<KeyCode>();
        static HashSet<string> frameButtons = new HashSet<string>(), frameButtonsBefore = new HashSet<string>();
        static Vector3 mouse = new Vector3(0, 0, 0);
        static bool clickPending, clicking;
        public static bool eatKeyPressOnTextFieldFocus = true;

        public static void HoldKey(KeyCode k) { keys.Add(k); }
        public static void ReleaseKey(KeyCode k) { keys.Remove(k); }
        public static void HoldButton(string b) { buttons.Add(b); }
        public static void ReleaseButton(string b) { buttons.Remove(b); }
        public static void SetAxis(string name, float value) { axes[name] = value; }
        /// <summary>Moves the mouse to a GUI point (y down) and presses the left button over the next frame.</summary>
        public static void Click(float x, float y) { MoveMouse(x, y); clickPending = true; }
        public static void MoveMouse(float x, float y) { mouse = new Vector3(x, Screen.height - y, 0); }

        internal static void BeginUpdate()
        {
            frameKeysBefore = frameKeys; frameButtonsBefore = frameButtons;
            frameKeys = new HashSet<KeyCode>(keys); frameButtons = new HashSet<string>(buttons);
            clicking = clickPending; clickPending = false;
            if (clicking) frameKeys.Add(KeyCode.Mouse0);
            if (frameKeys.Contains(KeyCode.Mouse0)) frameButtons.Add("Fire1");
        }
        internal static void Reset() { keys.Clear(); buttons.Clear(); axes.Clear(); frameKeys.Clear(); frameKeysBefore.Clear(); frameButtons.Clear(); frameButtonsBefore.Clear(); clickPending = clicking = false; }
        internal static bool Clicking { get { return clicking; } }
        /// <summary>The host's click (press and release in this frame), for stand-ins outside this assembly (uniSWF's stage).</summary>
        public static bool clickedThisFrame { get { return clicking; } }
        internal static IEnumerable<KeyCode> KeysDownThisFrame { get { return frameKeys.Where(k => !frameKeysBefore.Contains(k)); } }

        public static KeyCode KeyByName(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "up": return KeyCode.UpArrow;
                case "down": return KeyCode.DownArrow;
                case "left": return KeyCode.LeftArrow;
                case "right": return KeyCode.RightArrow;
                case "enter": return KeyCode.KeypadEnter;
                case "mouse 0": return KeyCode.Mouse0;
                case "mouse 1": return KeyCode.Mouse1;
                case "mouse 2": return KeyCode.Mouse2;
                case "left ctrl": return KeyCode.LeftControl;
                case "left shift": return KeyCode.LeftShift;
            }
            KeyCode k;
            if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
            return Enum.TryParse(name, true, out k) ? k : KeyCode.None;
        }
        public static bool GetKey(KeyCode k) { return frameKeys.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return frameKeys.Contains(k) && !frameKeysBefore.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return !frameKeys.Contains(k) && frameKeysBefore.Contains(k); }
        /// <summary>
        /// A name that is not recognised becomes KeyCode.None here and reads as not held, unlike
        /// Unity, which throws an ArgumentException for an unknown key name.
        /// </summary>
        public static bool GetKey(string k) { return GetKey(KeyByName(k)); }
        public static bool GetKeyDown(string k) { return GetKeyDown(KeyByName(k)); }
        public static bool GetKeyUp(string k) { return GetKeyUp(KeyByName(k)); }
        public static bool GetButton(string b) { return frameButtons.Contains(b); }
        public static bool GetButtonDown(string b) { return frameButtons.Contains(b) && !frameButtonsBefore.Contains(b); }
        public static bool GetButtonUp(string b) { return !frameButtons.Contains(b) && frameButtonsBefore.Contains(b); }
        /// <summary>
        /// An axis the host never set gives 0 here, unlike Unity, which throws for an axis that is
        /// not set up in the input manager.
        /// </summary>
        public static float GetAxis(string a) { float v; return axes.TryGetValue(a, out v) ? v : 0f; }
        /// <summary>
        /// Snaps the host-set value to -1, 0 or 1, whereas Unity returns the device's unsmoothed
        /// value, which for analogue input can lie between those.
        /// </summary>
        public static float GetAxisRaw(string a) { float v = GetAxis(a); return v > 0 ? 1f : v < 0 ? -1f : 0f; }
        public static bool GetMouseButton(int b) { return GetKey(KeyCode.Mouse0 + b); }
        public static bool GetMouseButtonDown(int b) { return GetKeyDown(KeyCode.Mouse0 + b); }
        public static bool GetMouseButtonUp(int b) { return GetKeyUp(KeyCode.Mouse0 + b); }
        public static Vector3 mousePosition { get { return mouse; } }
        public static bool anyKey { get { return frameKeys.Count > 0 || frameButtons.Count > 0; } }
        public static bool anyKeyDown { get { return frameKeys.Any(k => !frameKeysBefore.Contains(k)); } }
        public static int touchCount { get { return 0; } }
        public static Touch GetTouch(int i) { return new Touch(); }
        public static Vector3 acceleration { get { return Vector3.zero; } }
        public static void ResetInputAxes() { axes.Clear(); }
    }

    public struct Resolution { public int width, height, refreshRate; }

    public static class Screen
    {
        public static int width = 1024, height = 768;
        public static bool fullScreen;
        public static bool showCursor = true;
        public static bool lockCursor;
        public static float dpi = 96;
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        /// <summary>
        /// A fixed list of three modes is returned here, unlike Unity, which lists the display's
        /// supported resolutions.
        /// </summary>
        public static Resolution[] resolutions { get { return new[] { new Resolution { width = 800, height = 600, refreshRate = 60 }, new Resolution { width = 1024, height = 768, refreshRate = 60 }, new Resolution { width = 1280, height = 720, refreshRate = 60 } }; } }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        /// <summary>
        /// The refresh rate is ignored in this stub.
        /// </summary>
        public static void SetResolution(int w, int h, bool full, int rate) { SetResolution(w, h, full); }
    }

    public enum RuntimePlatform
    {
        OSXEditor, OSXPlayer, WindowsPlayer, OSXWebPlayer, OSXDashboardPlayer, WindowsWebPlayer, WindowsEditor,
        IPhonePlayer, PS3, XBOX360, Android, LinuxPlayer, FlashPlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
        public static string loadedLevelName = "";
        /// <summary>The scenes in build order, set by the host; loadedLevel is an index into it.</summary>
        public static string[] levels = new string[0];
        public static int loadedLevel { get { return Array.IndexOf(levels, loadedLevelName); } }
        public static int levelCount { get { return levels.Length; } }
        public static bool isEditor { get { return false; } }
        public static bool isWebPlayer { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool runInBackground;
        public static int targetFrameRate = -1;
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        public static string persistentDataPath { get { return System.IO.Path.GetDirectoryName(PlayerPrefs.FilePath) ?? "."; } }
        public static string unityVersion { get { return "3.5.7"; } }
        public static void LoadLevel(string name) { Engine.RequestLoad(name); }
        public static void LoadLevel(int index) { Engine.RequestLoad(levels[index]); }
        /// <summary>
        /// Only prints the URL, unlike Unity, which opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
        public static void Quit() { Console.WriteLine("quit"); Engine.QuitRequested = true; }
        /// <summary>
        /// Empty body here; Unity's web player calls the named browser script function.
        /// </summary>
        public static void ExternalCall(string f, params object[] args) { }
    }

    public static class Debug
    {
        public static void Log(object m) { Console.WriteLine(m == null ? "Null" : m.ToString()); }
        public static void Log(object m, Object context) { Log(m); }
        public static void LogWarning(object m) { Console.WriteLine("warning: " + m); }
        public static void LogWarning(object m, Object context) { LogWarning(m); }
        public static void LogError(object m) { Console.WriteLine("error: " + m); }
        public static void LogError(object m, Object context) { LogError(m); }
        /// <summary>
        /// The DrawLine, DrawRay and Break bodies are empty, so no gizmo lines are drawn and play
        /// is never paused, unlike in the Unity editor.
        /// </summary>
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
        public static void DrawRay(Vector3 a, Vector3 d) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
        public static void Break() { }
        public static bool isDebugBuild { get { return false; } }
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel = QualityLevel.Good;
        public static int antiAliasing;
        public static bool softVegetation = true;
        public static float shadowDistance = 50;
        public static int masterTextureLimit;
        public static int pixelLightCount = 2;
        public static int GetQualityLevel() { return (int)currentLevel; }
        public static void SetQualityLevel(int i) { currentLevel = (QualityLevel)i; }
        public static void IncreaseLevel() { if (currentLevel < QualityLevel.Fantastic) currentLevel++; }
        public static void DecreaseLevel() { if (currentLevel > QualityLevel.Fastest) currentLevel--; }
    }

    public static class SystemInfo
    {
        public static int processorCount { get { return Environment.ProcessorCount; } }
        /// <summary>
        /// Fixed hardware figures here, not the host machine's values as Unity reports them.
        /// </summary>
        public static int graphicsMemorySize { get { return 512; } }
        public static int systemMemorySize { get { return 4096; } }
        public static int graphicsPixelFillrate { get { return 2000; } }
        public static bool supportsImageEffects { get { return true; } }
        public static bool supportsRenderTextures { get { return true; } }
        public static int graphicsShaderLevel { get { return 30; } }
        public static string deviceUniqueIdentifier { get { return "host"; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string deviceModel { get { return "host"; } }
    }

    public enum FogMode { Linear = 1, Exponential, ExponentialSquared }
    public static class RenderSettings
    {
        public static bool fog;
        public static float fogDensity = 0.01f;
        public static Color fogColor = Color.grey;
        public static FogMode fogMode = FogMode.ExponentialSquared;
        public static float fogStartDistance, fogEndDistance = 300;
        public static Color ambientLight = Color.grey;
        public static Material skybox;
    }
}

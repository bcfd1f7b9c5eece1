// Stand-in of the Unity engine (UnityEngine): immediate-mode GUI. Each control drawn in the Repaint pass is recorded
// (kind, rect in screen points, text) for the host to print; a click of the host lands on the Button, Toggle, slider or
// text field whose rect holds it; typed text goes to the focused text field.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, DragUpdated = 9, DragPerform = 10, Ignore = 11, Used = 12, ValidateCommand = 13, ExecuteCommand = 14, DragExited = 15, ContextClick = 16 }
    public enum EventModifiers { None = 0, Shift = 1, Control = 2, Alt = 4, Command = 8 }
    public enum FocusType { Native, Keyboard, Passive }
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum ImagePosition { ImageLeft, ImageAbove, ImageOnly, TextOnly }
    public enum TextClipping { Overflow, Clip }

    public class Event
    {
        public static Event current;
        public EventType type;
        Vector2 mouse;
        /// <summary>The mouse in the coordinates of the current group (Unity's GUI space, y down).</summary>
        public Vector2 mousePosition { get { return mouse - GUI.Offset; } set { mouse = value; } }
        public Vector2 delta;
        public KeyCode keyCode;
        public char character;
        public int button, clickCount;
        public EventModifiers modifiers;
        public bool shift { get { return (modifiers & EventModifiers.Shift) != 0; } }
        public bool control { get { return (modifiers & EventModifiers.Control) != 0; } }
        public bool alt { get { return (modifiers & EventModifiers.Alt) != 0; } }
        public bool isKey { get { return type == EventType.KeyDown || type == EventType.KeyUp; } }
        public bool isMouse { get { return type <= EventType.MouseDrag; } }
        public void Use() { type = EventType.Used; }
        public EventType GetTypeForControl(int id) { return type; }
    }

    public class GUIContent
    {
        public string text = "", tooltip = "";
        public Texture image;
        public static GUIContent none { get { return new GUIContent(""); } }
        public GUIContent() { }
        public GUIContent(string text) { this.text = text ?? ""; }
        public GUIContent(Texture image) { this.image = image; }
        public GUIContent(string text, Texture image) { this.text = text ?? ""; this.image = image; }
        public GUIContent(string text, string tooltip) { this.text = text ?? ""; this.tooltip = tooltip; }
        public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
        public GUIContent(string text, Texture image, string tooltip) { this.text = text ?? ""; this.image = image; this.tooltip = tooltip; }
        public GUIContent(GUIContent c) { text = c.text; image = c.image; tooltip = c.tooltip; }
    }

    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }
    }
    public class GUIStyleState { public Texture2D background; public Color textColor = Color.black; }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState(),
            onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
        public RectOffset border = new RectOffset(), margin = new RectOffset(), padding = new RectOffset(), overflow = new RectOffset();
        public Font font;
        public int fontSize;
        public FontStyle fontStyle;
        public TextAnchor alignment;
        public bool wordWrap, stretchWidth = true, stretchHeight, richText;
        public float fixedWidth, fixedHeight;
        public Vector2 contentOffset;
        public TextClipping clipping;
        public ImagePosition imagePosition;
        public GUIStyle() { }
        public GUIStyle(GUIStyle o)
        {
            name = o.name; normal = o.normal; hover = o.hover; active = o.active; focused = o.focused; onNormal = o.onNormal;
            border = o.border; margin = o.margin; padding = o.padding; font = o.font; fontSize = o.fontSize; fontStyle = o.fontStyle;
            alignment = o.alignment; wordWrap = o.wordWrap; fixedWidth = o.fixedWidth; fixedHeight = o.fixedHeight; contentOffset = o.contentOffset;
        }
        public static GUIStyle none { get { return new GUIStyle(); } }
        public static implicit operator GUIStyle(string name) { return GUI.skin.GetStyle(name); }
        public float lineHeight { get { return fontSize > 0 ? fontSize * 1.2f : 16f; } }
        public Vector2 CalcSize(GUIContent c) { return new Vector2(fixedWidth > 0 ? fixedWidth : (c.text ?? "").Length * lineHeight * 0.5f + padding.horizontal, fixedHeight > 0 ? fixedHeight : lineHeight + padding.vertical); }
        public float CalcHeight(GUIContent c, float width) { return CalcSize(c).y; }
        public void CalcMinMaxWidth(GUIContent c, out float min, out float max) { min = max = CalcSize(c).x; }
        public void Draw(Rect r, GUIContent c, bool hover, bool active, bool on, bool focus) { GUI.Record("Style", r, c); }
        public void Draw(Rect r, string text, bool hover, bool active, bool on, bool focus) { GUI.Record("Style", r, new GUIContent(text)); }
        public void Draw(Rect r, GUIContent c, int controlId) { GUI.Record("Style", r, c); }
        public void Draw(Rect r, bool hover, bool active, bool on, bool focus) { GUI.Record("Style", r, GUIContent.none); }
    }

    public class GUISettings { public bool doubleClickSelectsWord = true, tripleClickSelectsLine = true; public Color cursorColor = Color.white, selectionColor = Color.blue; }

    public class GUISkin : Object
    {
        public Font font;
        public GUIStyle box = new GUIStyle { name = "box" }, label = new GUIStyle { name = "label" }, textField = new GUIStyle { name = "textfield" },
            textArea = new GUIStyle { name = "textarea" }, button = new GUIStyle { name = "button" }, toggle = new GUIStyle { name = "toggle" },
            window = new GUIStyle { name = "window" }, horizontalSlider = new GUIStyle { name = "horizontalslider" },
            horizontalSliderThumb = new GUIStyle { name = "horizontalsliderthumb" }, verticalSlider = new GUIStyle { name = "verticalslider" },
            verticalSliderThumb = new GUIStyle { name = "verticalsliderthumb" }, horizontalScrollbar = new GUIStyle(), horizontalScrollbarThumb = new GUIStyle(),
            horizontalScrollbarLeftButton = new GUIStyle(), horizontalScrollbarRightButton = new GUIStyle(), verticalScrollbar = new GUIStyle(),
            verticalScrollbarThumb = new GUIStyle(), verticalScrollbarUpButton = new GUIStyle(), verticalScrollbarDownButton = new GUIStyle(),
            scrollView = new GUIStyle { name = "scrollview" };
        public GUIStyle[] customStyles = new GUIStyle[0];
        public GUISettings settings = new GUISettings();
        IEnumerable<GUIStyle> All() { return new[] { box, label, textField, textArea, button, toggle, window, horizontalSlider, horizontalSliderThumb, verticalSlider, verticalSliderThumb, scrollView }.Concat(customStyles ?? new GUIStyle[0]); }
        public GUIStyle FindStyle(string name) { return All().FirstOrDefault(s => s != null && string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase)); }
        /// <summary>A style by name; a name the skin lacks gives a plain style of that name (Unity warns and draws none).</summary>
        public GUIStyle GetStyle(string name) { return FindStyle(name) ?? new GUIStyle { name = name }; }
    }

    /// <summary>One control drawn in a frame: kind, rect in screen points, text (an image shows as [name]).</summary>
    public struct DrawnControl
    {
        public string kind, text; public Rect rect;
        public override string ToString() { return kind + " " + rect + (string.IsNullOrEmpty(text) ? "" : " " + text); }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        static GUISkin skinValue, defaultSkin = new GUISkin { name = "default" };
        public static GUISkin skin { get { return skinValue ?? defaultSkin; } set { skinValue = value; } }
        public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
        public static bool enabled = true, changed;
        public static int depth;
        public static string tooltip = "";
        public static Matrix4x4 matrix = Matrix4x4.identity;
        internal static readonly Stack<Vector2> offsets = new Stack<Vector2>();
        static List<DrawnControl> drawing = new List<DrawnControl>();
        /// <summary>The controls of the last frame's Repaint pass.</summary>
        public static List<DrawnControl> Drawn = new List<DrawnControl>();
        static string nextName, focused, pendingText;
        static bool textFieldSeen;

        internal static Vector2 Offset { get { return offsets.Count == 0 ? Vector2.zero : offsets.Peek(); } }
        internal static Rect Abs(Rect r) { Vector2 o = Offset; return new Rect(r.x + o.x, r.y + o.y, r.width, r.height); }
        internal static void Record(string kind, Rect r, GUIContent c)
        {
            if (Event.current == null || Event.current.type != EventType.Repaint) return;
            string text = c == null ? "" : !string.IsNullOrEmpty(c.text) ? c.text : c.image != null ? "[" + c.image.name + "]" : "";
            float turn = matrix.rotation.eulerAngles.z;
            if (turn > 0.05f && turn < 359.95f) text += " rotated " + turn.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            drawing.Add(new DrawnControl { kind = kind, rect = Abs(r), text = text });
        }
        static GUIContent C(string t) { return new GUIContent(t); }
        static GUIContent C(Texture t) { return new GUIContent(t); }
        static bool Hit(Rect r) { return enabled && Event.current != null && Abs(r).Contains(Engine_MouseGui()); }
        static Vector2 Engine_MouseGui() { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); }
        static bool Pressed(Rect r) { if (Event.current != null && Event.current.type == EventType.MouseUp && Hit(r)) { Event.current.Use(); changed = true; return true; } return false; }

        /// <summary>Types text into the focused text field (or, with none focused, the first one drawn).</summary>
        public static void Type(string text) { pendingText = (pendingText ?? "") + text; }

        public static void Label(Rect r, string t) { Record("Label", r, C(t)); }
        public static void Label(Rect r, Texture t) { Record("Label", r, C(t)); }
        public static void Label(Rect r, GUIContent c) { Record("Label", r, c); }
        public static void Label(Rect r, string t, GUIStyle s) { Record("Label", r, C(t)); }
        public static void Label(Rect r, Texture t, GUIStyle s) { Record("Label", r, C(t)); }
        public static void Label(Rect r, GUIContent c, GUIStyle s) { Record("Label", r, c); }
        public static void Box(Rect r, string t) { Record("Box", r, C(t)); }
        public static void Box(Rect r, Texture t) { Record("Box", r, C(t)); }
        public static void Box(Rect r, GUIContent c) { Record("Box", r, c); }
        public static void Box(Rect r, string t, GUIStyle s) { Record("Box", r, C(t)); }
        public static void Box(Rect r, Texture t, GUIStyle s) { Record("Box", r, C(t)); }
        public static void Box(Rect r, GUIContent c, GUIStyle s) { Record("Box", r, c); }
        public static void DrawTexture(Rect r, Texture t) { Record("Texture", r, C(t)); }
        public static void DrawTexture(Rect r, Texture t, ScaleMode m) { Record("Texture", r, C(t)); }
        public static void DrawTexture(Rect r, Texture t, ScaleMode m, bool alpha) { Record("Texture", r, C(t)); }
        public static void DrawTexture(Rect r, Texture t, ScaleMode m, bool alpha, float aspect) { Record("Texture", r, C(t)); }
        public static void DrawTextureWithTexCoords(Rect r, Texture t, Rect uv) { Record("Texture", r, C(t)); }
        public static bool Button(Rect r, string t) { return Button(r, C(t), null); }
        public static bool Button(Rect r, Texture t) { return Button(r, C(t), null); }
        public static bool Button(Rect r, GUIContent c) { return Button(r, c, null); }
        public static bool Button(Rect r, string t, GUIStyle s) { return Button(r, C(t), s); }
        public static bool Button(Rect r, Texture t, GUIStyle s) { return Button(r, C(t), s); }
        public static bool Button(Rect r, GUIContent c, GUIStyle s) { Record("Button", r, c); return Pressed(r); }
        public static bool RepeatButton(Rect r, string t) { return RepeatButton(r, C(t), null); }
        public static bool RepeatButton(Rect r, Texture t) { return RepeatButton(r, C(t), null); }
        public static bool RepeatButton(Rect r, string t, GUIStyle s) { return RepeatButton(r, C(t), s); }
        public static bool RepeatButton(Rect r, Texture t, GUIStyle s) { return RepeatButton(r, C(t), s); }
        public static bool RepeatButton(Rect r, GUIContent c, GUIStyle s) { Record("RepeatButton", r, c); return Input.GetMouseButton(0) && Hit(r); }
        public static bool Toggle(Rect r, bool v, string t) { return Toggle(r, v, C(t), null); }
        public static bool Toggle(Rect r, bool v, Texture t) { return Toggle(r, v, C(t), null); }
        public static bool Toggle(Rect r, bool v, GUIContent c) { return Toggle(r, v, c, null); }
        public static bool Toggle(Rect r, bool v, string t, GUIStyle s) { return Toggle(r, v, C(t), s); }
        public static bool Toggle(Rect r, bool v, Texture t, GUIStyle s) { return Toggle(r, v, C(t), s); }
        public static bool Toggle(Rect r, bool v, GUIContent c, GUIStyle s) { Record(v ? "Toggle[on]" : "Toggle[off]", r, c); return Pressed(r) ? !v : v; }
        public static int Toolbar(Rect r, int sel, string[] texts) { return SelectionGrid(r, sel, texts, texts.Length); }
        public static int SelectionGrid(Rect r, int sel, string[] texts, int xCount)
        {
            int rows = (texts.Length + xCount - 1) / Math.Max(1, xCount); float w = r.width / xCount, h = r.height / Math.Max(1, rows);
            for (int i = 0; i < texts.Length; i++) { Rect c = new Rect(r.x + (i % xCount) * w, r.y + (i / xCount) * h, w, h); if (Button(c, texts[i])) sel = i; }
            return sel;
        }
        public static float HorizontalSlider(Rect r, float v, float min, float max) { return HorizontalSlider(r, v, min, max, null, null); }
        public static float HorizontalSlider(Rect r, float v, float min, float max, GUIStyle s, GUIStyle thumb)
        {
            Record("HorizontalSlider", r, C(v.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)));
            if (Event.current != null && (Event.current.type == EventType.MouseUp || Event.current.type == EventType.MouseDrag) && Hit(r))
            {
                float t = Mathf.Clamp01((Engine_MouseGui().x - Abs(r).x) / Mathf.Max(1f, r.width));
                v = min + (max - min) * t; changed = true; Event.current.Use();
            }
            return v;
        }
        public static float VerticalSlider(Rect r, float v, float top, float bottom) { return VerticalSlider(r, v, top, bottom, null, null); }
        public static float VerticalSlider(Rect r, float v, float top, float bottom, GUIStyle s, GUIStyle thumb)
        {
            Record("VerticalSlider", r, C(v.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)));
            if (Event.current != null && Event.current.type == EventType.MouseUp && Hit(r))
            {
                float t = Mathf.Clamp01((Engine_MouseGui().y - Abs(r).y) / Mathf.Max(1f, r.height));
                v = top + (bottom - top) * t; changed = true; Event.current.Use();
            }
            return v;
        }
        public static string TextField(Rect r, string t) { return TextField(r, t, -1, null); }
        public static string TextField(Rect r, string t, int maxLength) { return TextField(r, t, maxLength, null); }
        public static string TextField(Rect r, string t, GUIStyle s) { return TextField(r, t, -1, s); }
        public static string TextField(Rect r, string t, int maxLength, GUIStyle s)
        {
            string id = nextName ?? ("textfield@" + Abs(r));
            nextName = null;
            t = t ?? "";
            if (Event.current != null && Event.current.type == EventType.MouseUp && Hit(r)) focused = id;
            bool mine = focused == id || (focused == null && !textFieldSeen);
            textFieldSeen = true;
            if (mine && pendingText != null && Event.current != null && Event.current.type != EventType.Repaint && Event.current.type != EventType.Layout)
            {
                focused = id;
                foreach (char ch in pendingText)
                {
                    if (ch == '\b') { if (t.Length > 0) t = t.Substring(0, t.Length - 1); }
                    else if (maxLength < 0 || t.Length < maxLength) t += ch;
                }
                pendingText = null; changed = true;
            }
            Record(focused == id ? "TextField[focus]" : "TextField", r, C(t));
            return t;
        }
        public static string PasswordField(Rect r, string t, char mask) { return TextField(r, t); }
        public static string TextArea(Rect r, string t) { return TextField(r, t); }
        public static void SetNextControlName(string name) { nextName = name; }
        public static void FocusControl(string name) { focused = name; }
        public static string GetNameOfFocusedControl() { return focused ?? ""; }
        public static void BeginGroup(Rect r) { Rect a = Abs(r); offsets.Push(new Vector2(a.x, a.y)); }
        public static void BeginGroup(Rect r, GUIStyle s) { BeginGroup(r); }
        public static void BeginGroup(Rect r, string t) { Record("Group", r, C(t)); BeginGroup(r); }
        public static void BeginGroup(Rect r, Texture t) { Record("Group", r, C(t)); BeginGroup(r); }
        public static void BeginGroup(Rect r, GUIContent c, GUIStyle s) { Record("Group", r, c); BeginGroup(r); }
        public static void EndGroup() { if (offsets.Count > 0) offsets.Pop(); }
        public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view) { return BeginScrollView(position, scroll, view, false, false); }
        public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view, bool h, bool v)
        {
            Rect a = Abs(position);
            offsets.Push(new Vector2(a.x - scroll.x - view.x, a.y - scroll.y - view.y));
            return scroll;
        }
        public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view, GUIStyle hs, GUIStyle vs) { return BeginScrollView(position, scroll, view); }
        public static void EndScrollView() { if (offsets.Count > 0) offsets.Pop(); }
        public static void EndScrollView(bool handle) { EndScrollView(); }
        public static Rect Window(int id, Rect r, WindowFunction f, string title) { return Window(id, r, f, C(title), null); }
        public static Rect Window(int id, Rect r, WindowFunction f, Texture t) { return Window(id, r, f, C(t), null); }
        public static Rect Window(int id, Rect r, WindowFunction f, GUIContent c) { return Window(id, r, f, c, null); }
        public static Rect Window(int id, Rect r, WindowFunction f, string title, GUIStyle s) { return Window(id, r, f, C(title), s); }
        public static Rect Window(int id, Rect r, WindowFunction f, GUIContent c, GUIStyle s)
        {
            Record("Window", r, c);
            BeginGroup(r);
            try { f(id); } finally { EndGroup(); }
            return r;
        }
        public static void DragWindow() { }
        public static void DragWindow(Rect r) { }
        public static void FocusWindow(int id) { }
        public static void BringWindowToFront(int id) { }
        public static void UnfocusWindow() { }

        /// <summary>Runs the OnGUI passes of a frame: the input events (a click is MouseDown then MouseUp; keys), Layout where asked, then Repaint.</summary>
        internal static void RunFrame(List<MonoBehaviour> behaviours, Action<MonoBehaviour> onGui)
        {
            List<Event> events = new List<Event>();
            Vector2 m = Engine_MouseGui();
            if (Input.Clicking) { events.Add(new Event { type = EventType.MouseDown, mousePosition = m, clickCount = 1 }); events.Add(new Event { type = EventType.MouseUp, mousePosition = m, clickCount = 1 }); }
            foreach (KeyCode k in Input.KeysDownThisFrame.ToList()) if (k < KeyCode.Mouse0) events.Add(new Event { type = EventType.KeyDown, keyCode = k, mousePosition = m });
            if (pendingText != null) events.Add(new Event { type = EventType.KeyDown, keyCode = KeyCode.None, character = pendingText[0], mousePosition = m });
            events.Add(new Event { type = EventType.Layout, mousePosition = m });
            events.Add(new Event { type = EventType.Repaint, mousePosition = m });
            drawing = new List<DrawnControl>();
            foreach (Event e in events)
            {
                textFieldSeen = false;
                foreach (MonoBehaviour b in behaviours)
                {
                    if (b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                    if (e.type == EventType.Layout && !b.useGUILayout) continue;
                    Event.current = new Event { type = e.type, mousePosition = m, keyCode = e.keyCode, character = e.character, clickCount = e.clickCount };
                    skinValue = null; color = backgroundColor = contentColor = Color.white; enabled = true; matrix = Matrix4x4.identity; depth = 0;
                    offsets.Clear(); GUILayout.Reset();
                    onGui(b);
                    if (Event.current.type == EventType.Used) e.type = EventType.Used;
                }
            }
            Event.current = null;
            Drawn = drawing;
        }
        internal static void Reset() { Drawn = new List<DrawnControl>(); drawing = new List<DrawnControl>(); focused = null; pendingText = null; nextName = null; skinValue = null; }
    }

    public class GUILayoutOption { internal string kind; internal float value; }

    /// <summary>Plain automatic layout: controls stack down (or across, in a horizontal group) from the current area's corner.</summary>
    public static class GUILayout
    {
        class Area { public Rect rect; public float x, y; public bool horizontal; public Stack<bool> dirs = new Stack<bool>(); }
        static readonly Stack<Area> areas = new Stack<Area>();
        internal static void Reset() { areas.Clear(); }
        static Area Current { get { if (areas.Count == 0) areas.Push(new Area { rect = new Rect(0, 0, Screen.width, Screen.height) }); return areas.Peek(); } }
        static Rect Next(GUIContent c, GUIStyle s, GUILayoutOption[] o)
        {
            Area a = Current;
            Vector2 size = (s ?? GUI.skin.label).CalcSize(c);
            float w = a.horizontal ? size.x : a.rect.width, h = size.y;
            foreach (GUILayoutOption opt in o ?? new GUILayoutOption[0]) { if (opt.kind == "w") w = opt.value; if (opt.kind == "h") h = opt.value; }
            Rect r = new Rect(a.rect.x + a.x, a.rect.y + a.y, w, h);
            if (a.horizontal) a.x += w; else { a.y += h; a.x = 0; }
            return r;
        }
        internal static Rect Reserve(float w, float h) { return Next(GUIContent.none, null, new[] { Width(w), Height(h) }); }
        public static GUILayoutOption Width(float w) { return new GUILayoutOption { kind = "w", value = w }; }
        public static GUILayoutOption Height(float h) { return new GUILayoutOption { kind = "h", value = h }; }
        public static GUILayoutOption ExpandWidth(bool e) { return new GUILayoutOption(); }
        public static GUILayoutOption ExpandHeight(bool e) { return new GUILayoutOption(); }
        public static GUILayoutOption MinWidth(float w) { return new GUILayoutOption(); }
        public static GUILayoutOption MaxWidth(float w) { return new GUILayoutOption(); }
        public static void Label(string t, params GUILayoutOption[] o) { GUI.Label(Next(new GUIContent(t), null, o), t); }
        public static void Label(Texture t, params GUILayoutOption[] o) { GUI.Label(Next(new GUIContent(t), null, o), t); }
        public static void Label(GUIContent c, params GUILayoutOption[] o) { GUI.Label(Next(c, null, o), c); }
        public static void Label(string t, GUIStyle s, params GUILayoutOption[] o) { GUI.Label(Next(new GUIContent(t), s, o), t, s); }
        public static void Label(Texture t, GUIStyle s, params GUILayoutOption[] o) { GUI.Label(Next(new GUIContent(t), s, o), t, s); }
        public static void Label(GUIContent c, GUIStyle s, params GUILayoutOption[] o) { GUI.Label(Next(c, s, o), c, s); }
        public static void Box(string t, params GUILayoutOption[] o) { GUI.Box(Next(new GUIContent(t), null, o), t); }
        public static void Box(Texture t, params GUILayoutOption[] o) { GUI.Box(Next(new GUIContent(t), null, o), t); }
        public static void Box(string t, GUIStyle s, params GUILayoutOption[] o) { GUI.Box(Next(new GUIContent(t), s, o), t, s); }
        public static bool Button(string t, params GUILayoutOption[] o) { return GUI.Button(Next(new GUIContent(t), GUI.skin.button, o), t); }
        public static bool Button(Texture t, params GUILayoutOption[] o) { return GUI.Button(Next(new GUIContent(t), GUI.skin.button, o), t); }
        public static bool Button(string t, GUIStyle s, params GUILayoutOption[] o) { return GUI.Button(Next(new GUIContent(t), s, o), t, s); }
        public static bool Button(Texture t, GUIStyle s, params GUILayoutOption[] o) { return GUI.Button(Next(new GUIContent(t), s, o), t, s); }
        public static bool Toggle(bool v, string t, params GUILayoutOption[] o) { return GUI.Toggle(Next(new GUIContent(t), GUI.skin.toggle, o), v, t); }
        public static bool Toggle(bool v, string t, GUIStyle s, params GUILayoutOption[] o) { return GUI.Toggle(Next(new GUIContent(t), s, o), v, t, s); }
        public static string TextField(string t, params GUILayoutOption[] o) { return GUI.TextField(Next(new GUIContent(t), GUI.skin.textField, o), t); }
        public static string TextField(string t, int max, params GUILayoutOption[] o) { return GUI.TextField(Next(new GUIContent(t), GUI.skin.textField, o), t, max); }
        public static float HorizontalSlider(float v, float min, float max, params GUILayoutOption[] o) { return GUI.HorizontalSlider(Next(new GUIContent("slider"), null, o), v, min, max); }
        public static void Space(float px) { Area a = Current; if (a.horizontal) a.x += px; else a.y += px; }
        public static void FlexibleSpace() { }
        public static void BeginHorizontal(params GUILayoutOption[] o) { Area a = Current; a.dirs.Push(a.horizontal); a.horizontal = true; }
        public static void BeginHorizontal(GUIStyle s, params GUILayoutOption[] o) { BeginHorizontal(o); }
        public static void EndHorizontal() { Area a = Current; a.horizontal = a.dirs.Count > 0 && a.dirs.Pop(); if (!a.horizontal) { a.x = 0; a.y += GUI.skin.label.lineHeight; } }
        public static void BeginVertical(params GUILayoutOption[] o) { Area a = Current; a.dirs.Push(a.horizontal); a.horizontal = false; }
        public static void BeginVertical(GUIStyle s, params GUILayoutOption[] o) { BeginVertical(o); }
        public static void EndVertical() { Area a = Current; a.horizontal = a.dirs.Count > 0 && a.dirs.Pop(); }
        public static void BeginArea(Rect r) { areas.Push(new Area { rect = r }); }
        public static void BeginArea(Rect r, GUIStyle s) { BeginArea(r); }
        public static void BeginArea(Rect r, string t) { BeginArea(r); }
        public static void EndArea() { if (areas.Count > 0) areas.Pop(); }
        public static Vector2 BeginScrollView(Vector2 scroll, params GUILayoutOption[] o) { return scroll; }
        public static Vector2 BeginScrollView(Vector2 scroll, GUIStyle s, params GUILayoutOption[] o) { return scroll; }
        public static void EndScrollView() { }
    }

    public static class GUILayoutUtility
    {
        public static Rect GetRect(float width, float height) { return GUILayout.Reserve(width, height); }
    }

    public static class GUIUtility
    {
        public static int hotControl, keyboardControl;
        static int ids;
        public static int GetControlID(FocusType f) { return ++ids; }
        public static int GetControlID(int hint, FocusType f) { return ++ids; }
        public static int GetControlID(FocusType f, Rect r) { return ++ids; }
        public static void RotateAroundPivot(float angle, Vector2 pivot) { GUI.matrix = Matrix4x4.TRS(GUI.matrix.translation, Quaternion.Euler(0, 0, angle) * GUI.matrix.rotation, GUI.matrix.scale); }
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot) { }
        public static Vector2 GUIToScreenPoint(Vector2 p) { return p + GUI.Offset; }
        public static Vector2 ScreenToGUIPoint(Vector2 p) { return p - GUI.Offset; }
    }

    public class TouchScreenKeyboard
    {
        public string text = ""; public bool active, done = true, wasCanceled;
        public static TouchScreenKeyboard Open(string text) { return new TouchScreenKeyboard { text = text }; }
        public static bool hideInput;
    }
}

// Stand-in of the uniSWF Flash renderer's display list (pumpkin.display, pumpkin.text, pumpkin.geom, pumpkin.swf).
// No SWF is parsed: a clip made from "file.swf:symbol" takes its frame count, labels, size and named children from
// SwfLibrary (which the host fills for the symbols that need more than the blank default); named children that the
// library does not list are made on first getChildByName, stacked down the clip. Frames and labels are 1-based.
using System;
using System.Collections.Generic;
using System.Linq;
using pumpkin.events;
using pumpkin.geom;
using pumpkin.swf;
using UnityEngine;

namespace pumpkin.display
{
    public class DisplayObject : EventDispatcher
    {
        public string name;
        public float x, y, rotation, alpha = 1;
        public bool visible = true, mouseEnabled = true;
        public DisplayObjectContainer parent { get; internal set; }
        internal float ownWidth, ownHeight;

        public float srcWidth { get { return ownWidth; } }
        public float srcHeight { get { return ownHeight; } }
        public float width { get { return localBounds().width; } }
        public float height { get { return localBounds().height; } }
        public Stage stage { get { DisplayObject o = this; while (o.parent != null) o = o.parent; return o as Stage; } }
        public float mouseX { get { Stage s = stage; return s == null ? 0 : s.mouse.x - stageX; } }
        public float mouseY { get { Stage s = stage; return s == null ? 0 : s.mouse.y - stageY; } }
        internal float stageX { get { return parent == null ? x : parent.stageX + x; } }
        internal float stageY { get { return parent == null ? y : parent.stageY + y; } }

        /// <summary>This object's own content (art size, drawn rectangles) in its own coordinates.</summary>
        internal virtual IEnumerable<Rect> ownRects() { if (ownWidth > 0 || ownHeight > 0) yield return new Rect(0, 0, ownWidth, ownHeight); }
        internal virtual IEnumerable<Rect> allRects() { return ownRects(); }
        internal Rectangle localBounds()
        {
            List<Rect> rs = allRects().ToList();
            if (rs.Count == 0) return new Rectangle(0, 0, 0, 0);
            float x0 = rs.Min(r => r.x), y0 = rs.Min(r => r.y), x1 = rs.Max(r => r.xMax), y1 = rs.Max(r => r.yMax);
            return new Rectangle(x0, y0, x1 - x0, y1 - y0);
        }
        public Rectangle getBounds(DisplayObject targetSpace)
        {
            Rectangle b = localBounds();
            float dx = stageX - (targetSpace == null ? 0 : targetSpace.stageX), dy = stageY - (targetSpace == null ? 0 : targetSpace.stageY);
            return new Rectangle(b.x + dx, b.y + dy, b.width, b.height);
        }
        internal bool contains(float px, float py)
        {
            if (!visible) return false;
            float lx = px - x, ly = py - y;
            if (ownRects().Any(r => r.Contains(new Vector2(lx, ly)))) return true;
            DisplayObjectContainer c = this as DisplayObjectContainer;
            return c != null && c.children.Any(ch => ch.contains(lx, ly));
        }
        /// <summary>The object that takes the mouse at a point of the parent's space, as Flash picks it: topmost first, mouseEnabled/mouseChildrenEnabled honoured.</summary>
        internal virtual DisplayObject hit(float px, float py)
        {
            if (!visible) return null;
            float lx = px - x, ly = py - y;
            DisplayObjectContainer c = this as DisplayObjectContainer;
            if (c != null)
                for (int i = c.children.Count - 1; i >= 0; i--)
                {
                    DisplayObject ch = c.children[i];
                    if (c.mouseChildrenEnabled) { DisplayObject t = ch.hit(lx, ly); if (t != null) return t; }
                    else if (ch.contains(lx, ly)) return mouseEnabled ? this : null;
                }
            return mouseEnabled && ownRects().Any(r => r.Contains(new Vector2(lx, ly))) ? this : null;
        }
        /// <summary>Mouse events go to the target, then bubble up its parents to the stage.</summary>
        public override void dispatchEvent(CEvent e)
        {
            if (e.target == null) e.target = this;
            for (DisplayObject o = this; o != null; o = o.parent)
            {
                o.invokeListeners(e);
                if (!e.bubbles) break;
            }
        }
        internal virtual void advance(float dt) { }
    }

    public class DisplayObjectContainer : DisplayObject
    {
        internal readonly List<DisplayObject> children = new List<DisplayObject>();
        public bool mouseChildrenEnabled = true;
        public int numChildren { get { return children.Count; } }

        public DisplayObject addChild(DisplayObject child)
        {
            if (child.parent != null) child.parent.removeChild(child);
            children.Add(child);
            child.parent = this;
            return child;
        }
        public DisplayObject removeChild(DisplayObject child)
        {
            if (child != null && children.Remove(child)) child.parent = null;
            return child;
        }
        public void setChildIndex(DisplayObject child, int index)
        {
            if (!children.Remove(child)) return;
            children.Insert(Math.Max(0, Math.Min(index, children.Count)), child);
        }
        public T getChildByName<T>(string childName) where T : DisplayObject
        {
            DisplayObject found = children.FirstOrDefault(c => c.name == childName) ?? makeChild(childName, typeof(T));
            return found as T;
        }
        internal virtual DisplayObject makeChild(string childName, Type type) { return null; }
        internal override IEnumerable<Rect> allRects()
        {
            foreach (Rect r in ownRects()) yield return r;
            foreach (DisplayObject ch in children)
                if (ch.visible)
                    foreach (Rect r in ch.allRects()) yield return new Rect(r.x + ch.x, r.y + ch.y, r.width, r.height);
        }
        internal override void advance(float dt) { foreach (DisplayObject ch in children.ToArray()) ch.advance(dt); }
    }

    /// <summary>Vector drawing: the rectangles drawn are the sprite's content (bounds and mouse area).</summary>
    public class Graphics
    {
        internal readonly List<Rect> rects = new List<Rect>();
        public void drawSolidRectangle(Color color, float x, float y, float width, float height) { rects.Add(new Rect(x, y, width, height)); }
        public void clear() { rects.Clear(); }
    }

    public class Sprite : DisplayObjectContainer
    {
        public readonly Graphics graphics = new Graphics();
        internal override IEnumerable<Rect> ownRects() { return base.ownRects().Concat(graphics.rects); }
    }

    /// <summary>A symbol's timeline: the playhead runs at SwfLibrary.frameRate while playing and loops at the end.</summary>
    public class MovieClip : Sprite
    {
        internal readonly string symbolPath;
        readonly Symbol symbol;
        int frame = 1;
        bool playing = true;
        float clock, nextChildY;
        public bool buttonMode;

        public MovieClip(string symbolPath)
        {
            this.symbolPath = symbolPath ?? "";
            symbol = SwfLibrary.Get(this.symbolPath);
            ownWidth = symbol.width; ownHeight = symbol.height;
            foreach (string child in symbol.children)
            {
                string[] p = child.Split(':');
                makeChild(p[0], p.Length > 1 && p[1] == "text" ? typeof(pumpkin.text.TextField) : typeof(MovieClip));
            }
        }

        public int currentFrame { get { return frame; } }
        public int totalFrames { get { return symbol.frames; } }
        internal string symbolName { get { int i = symbolPath.LastIndexOfAny(new[] { ':', '/' }); return i < 0 ? symbolPath : symbolPath.Substring(i + 1); } }

        public void gotoAndStop(int f) { frame = Mathf.Clamp(f, 1, totalFrames); playing = false; }
        public void gotoAndStop(string label) { int f; if (labelFrame(label, out f)) gotoAndStop(f); }
        public void gotoAndPlay(int f) { frame = Mathf.Clamp(f, 1, totalFrames); playing = true; clock = 0; }
        public void gotoAndPlay(string label) { int f; if (labelFrame(label, out f)) gotoAndPlay(f); }
        public void play() { playing = true; }
        public void stop() { playing = false; }
        bool labelFrame(string label, out int f)
        {
            if (symbol.labels.TryGetValue(label, out f)) return true;
            Debug.LogWarning("MovieClip " + symbolName + ": no frame label " + label);
            return false;
        }

        internal override void advance(float dt)
        {
            if (playing && totalFrames > 1)
                for (clock += dt; clock >= 1f / SwfLibrary.frameRate; clock -= 1f / SwfLibrary.frameRate)
                    frame = frame >= totalFrames ? 1 : frame + 1;
            base.advance(dt);
        }

        internal override DisplayObject makeChild(string childName, Type type)
        {
            string path = symbolPath + "/" + childName;
            DisplayObject child = typeof(pumpkin.text.TextField).IsAssignableFrom(type) ? new pumpkin.text.TextField(SwfLibrary.Get(path, true)) : (DisplayObject)new MovieClip(path);
            child.name = childName;
            child.y = nextChildY;
            nextChildY += child.height + 10;
            addChild(child);
            return child;
        }
    }

    /// <summary>The overlay's root: its size and the mouse point in stage coordinates.</summary>
    public class Stage : DisplayObjectContainer
    {
        public float stageWidth = Screen.width, stageHeight = Screen.height;
        internal Vector2 mouse;
        internal override IEnumerable<Rect> ownRects() { yield return new Rect(0, 0, stageWidth, stageHeight); }
    }
}

namespace pumpkin.text
{
    public class TextField : pumpkin.display.DisplayObject
    {
        public string text = "";
        internal TextField(Symbol s) { ownWidth = s.width; ownHeight = s.height; }
        public TextField() : this(SwfLibrary.Get("", true)) { }
    }
}

namespace pumpkin.geom
{
    public class Rectangle
    {
        public float x, y, width, height;
        public Rectangle(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    /// <summary>An angle in degrees, 0 along +x, turning toward +z on the ground plane.</summary>
    public class Angle
    {
        public float degrees;
        public Angle(float degrees) { this.degrees = normaliseAngleDeg(degrees); }
        public static float normaliseAngleDeg(float a) { a %= 360f; return a < 0 ? a + 360f : a; }
        public Vector3 projectPointVector3XZ(float r)
        {
            float rad = degrees * Mathf.Deg2Rad;
            return new Vector3(r * Mathf.Cos(rad), 0, r * Mathf.Sin(rad));
        }
    }
}

namespace pumpkin.swf
{
    /// <summary>What a symbol of a SWF holds, as far as the code sees it (no SWF is parsed here).</summary>
    public class Symbol
    {
        public int frames = 10;
        public float width = 120, height = 40;
        public Dictionary<string, int> labels = new Dictionary<string, int>();
        /// <summary>Named children made with the clip, stacked down it in this order; "name:text" is a text field.</summary>
        public List<string> children = new List<string>();
    }

    /// <summary>The symbols that the host describes, by "file.swf:symbol" (a child by "file.swf:symbol/child"); others get the blank default.</summary>
    public static class SwfLibrary
    {
        public static readonly Dictionary<string, Symbol> symbols = new Dictionary<string, Symbol>();
        public static float frameRate = 30;
        public static Symbol Get(string path, bool text = false)
        {
            Symbol s;
            return symbols.TryGetValue(path, out s) ? s : text ? new Symbol { frames = 1, width = 120, height = 20 } : new Symbol();
        }
    }

    public static class MovieClipPlayer
    {
        internal static readonly HashSet<string> loaded = new HashSet<string>();
        public static void preloadSWF(string path) { loaded.Add(path); }
    }
}

// Stand-in of the uniSWF Flash renderer's Unity components and helpers: PumpkinBehaviour (a state machine that calls
// <State>Start once and <State>Update each frame), MovieClipBehaviour (a clip on a GameObject), the overlay camera
// (MovieClipOverlayCameraBehaviour: the stage over the screen; it dispatches the mouse to the clip under it and
// draws each clip and text field through GUI so that the host's screen print shows them), ScreenUtils and Logger.
using System;
using System.Collections.Generic;
using System.Linq;
using pumpkin.display;
using pumpkin.events;
using pumpkin.text;
using UnityEngine;

public class PumpkinBehaviour : MonoBehaviour
{
    public bool isLocal = true;
    string state, pending;
    float stateStart, pendingAt, sleepUntil;

    public virtual void Start() { OnStart(); }
    public virtual void Update()
    {
        OnUpdate();
        if (pending != null && Time.time >= pendingAt) Enter(pending);
        if (state != null && Time.time >= sleepUntil) Engine.Call(this, state + "Update", null);
    }
    public virtual void FixedUpdate() { }
    public virtual void OnStart() { }
    public virtual void OnUpdate() { }
    public virtual void OnDamage(float damageAmount) { }
    public virtual void OnTriggerEnter(Collider other) { }
    public virtual void OnDestroyed() { }
    public virtual void Fire(bool state) { }
    public virtual bool canFire() { return true; }

    /// <summary>Enters the state now (calling its Start method), or after delay seconds; a repeated request for the pending state keeps its first time.</summary>
    public void SetState(string name) { SetState(name, 0); }
    public void SetState(string name, float delay)
    {
        if (delay > 0) { if (pending != name) pendingAt = Time.time + delay; pending = name; }
        else Enter(name);
    }
    void Enter(string name)
    {
        state = name; pending = null; stateStart = Time.time; sleepUntil = 0;
        Engine.Call(this, name + "Start", null);
    }
    public float GetStateTime() { return Time.time - stateStart; }
    /// <summary>Holds the state's Update calls for the given seconds.</summary>
    public void UpdateSleep(float seconds) { sleepUntil = Time.time + seconds; }
}

/// <summary>A clip shown on its GameObject; symbol names it ("file.swf:symbol").</summary>
public class MovieClipBehaviour : MonoBehaviour
{
    public string symbol;
    MovieClip clip;
    public MovieClip movieClip { get { if (clip == null) clip = new MovieClip(symbol); return clip; } }

    void Update() { if (clip != null) clip.advance(Time.deltaTime); }
    void OnGUI()
    {
        if (clip == null) return;
        Vector3 p = Camera.main != null ? Camera.main.WorldToScreenPoint(transform.position) : Vector3.zero;
        MovieClipOverlayCameraBehaviour.Draw(clip, p.x, Screen.height - p.y, true);
    }
}

/// <summary>The camera's Flash overlay: holds the stage, plays it, and gives it the mouse.</summary>
public class MovieClipOverlayCameraBehaviour : MonoBehaviour
{
    public static MovieClipOverlayCameraBehaviour instance;
    Stage stageValue;
    public Stage stage { get { return stageValue ?? (stageValue = new Stage()); } }
    List<DisplayObject> over = new List<DisplayObject>();
    DisplayObject downTarget;
    bool lastWasClick;

    void Awake() { instance = this; }
    void OnDestroy() { if (instance == this) instance = null; }

    void Update()
    {
        stage.advance(Time.deltaTime);
        Vector2 m = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        bool click = Input.clickedThisFrame;
        bool down = click || Input.GetMouseButtonDown(0), up = click || (Input.GetMouseButtonUp(0) && !lastWasClick);
        lastWasClick = click;
        bool moved = m != stage.mouse;
        stage.mouse = m;
        DisplayObject target = stage.hit(m.x, m.y) ?? stage;
        // Enter and leave go to each object that the mouse came over or left, the target and its parents.
        List<DisplayObject> now = new List<DisplayObject>();
        for (DisplayObject o = target; o != null; o = o.parent) now.Add(o);
        foreach (DisplayObject o in over.Where(o => !now.Contains(o)).ToList()) o.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_LEAVE));
        foreach (DisplayObject o in Enumerable.Reverse(now).Where(o => !over.Contains(o)).ToList()) o.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_ENTER));
        over = now;
        if (moved) target.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_MOVE));
        if (down) { downTarget = target; target.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_DOWN)); if (target is TextField) focus = (TextField)target; }
        if (up)
        {
            target.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_UP));
            if (target == downTarget) target.dispatchEvent(new MouseEvent(MouseEvent.CLICK));
            downTarget = null;
        }
    }

    /// <summary>The text field last clicked takes the host's typed text.</summary>
    static TextField focus;
    static bool TakeTyped(string text)
    {
        if (focus == null || focus.stage == null) return false;
        focus.text += text;
        return true;
    }
    static MovieClipOverlayCameraBehaviour() { GUI.typedElsewhere = TakeTyped; }

    void OnGUI() { Draw(stage, 0, 0, false); }

    /// <summary>Draws each visible clip (name, frame/frames, rotation and alpha when not plain) and text field (name: text).</summary>
    internal static void Draw(DisplayObject o, float px, float py, bool textOnly)
    {
        if (!o.visible) return;
        float x = px + o.x, y = py + o.y;
        Rect r = new Rect(x, y, o.srcWidth, o.srcHeight);
        MovieClip mc = o as MovieClip;
        if (o is TextField) GUI.Label(r, (o.name ?? "text") + ": " + ((TextField)o).text);
        else if (mc != null && !textOnly)
            GUI.Box(r, (mc.name ?? mc.symbolName) + " " + mc.currentFrame + "/" + mc.totalFrames
                + (mc.rotation != 0 ? " rotation=" + mc.rotation.ToString("0") : "") + (mc.alpha != 1 ? " alpha=" + mc.alpha.ToString("0.00") : ""));
        DisplayObjectContainer c = o as DisplayObjectContainer;
        if (c != null) foreach (DisplayObject ch in c.children.ToArray()) Draw(ch, x, y, textOnly);
    }
}

namespace pumpkin.ui
{
    public static class ScreenUtils
    {
        public static void center(Stage stage, DisplayObject o) { o.x = (stage.stageWidth - o.width) / 2; o.y = (stage.stageHeight - o.height) / 2; }
        public static void bottomLeft(Stage stage, DisplayObject o) { o.x = 0; o.y = stage.stageHeight - o.height; }

        /// <summary>A clip as a button: frame 1 up, frame 2 over, the whole clip takes the mouse, a click calls back.</summary>
        public static void createButton(MovieClip mc, EventDispatcher.EventCallback onClick)
        {
            mc.gotoAndStop(1);
            mc.buttonMode = true;
            mc.mouseChildrenEnabled = false;
            mc.addEventListener(MouseEvent.CLICK, onClick);
            mc.addEventListener(MouseEvent.MOUSE_ENTER, e => mc.gotoAndStop(2));
            mc.addEventListener(MouseEvent.MOUSE_LEAVE, e => mc.gotoAndStop(1));
        }
        public static void createButtonWithLabel(MovieClip mc, string label, EventDispatcher.EventCallback onClick)
        {
            mc.getChildByName<TextField>("label_txt").text = label;
            createButton(mc, onClick);
        }
    }
}

namespace pumpkin.logging
{
    /// <summary>The internal log: keeps each message with its level for whatever sink reads it.</summary>
    public class Logger
    {
        public static readonly Logger instance = new Logger();
        public readonly List<KeyValuePair<int, string>> entries = new List<KeyValuePair<int, string>>();
        public void log(int level, string message) { entries.Add(new KeyValuePair<int, string>(level, message)); }
    }
}

// Namespaces that the samples name in their using lines but call nothing from.
namespace pumpkin.filters { public static class Filters { } }
namespace pumpkin.net { public static class Net { } }

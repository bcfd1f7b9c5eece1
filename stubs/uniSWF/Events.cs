// Stand-in of the uniSWF Flash renderer's events (pumpkin.events): listeners are really registered and called;
// a GameObject listener gets the event by SendMessage. The overlay (MovieClipOverlayCameraBehaviour) dispatches
// the mouse events to the clip under the mouse.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace pumpkin.events
{
    /// <summary>
    /// A dispatcher keeps type and callback pairs in order; dispatching sets target if it is unset
    /// and currentTarget to itself, then calls matching callbacks from a copy of the list, so
    /// listeners may change meanwhile.
    /// </summary>
    public class CEvent
    {
        public string type;
        public bool bubbles;
        public object target, currentTarget;
        public CEvent(string type, bool bubbles) { this.type = type; this.bubbles = bubbles; }
    }

    public class MouseEvent : CEvent
    {
        public const string CLICK = "click", MOUSE_DOWN = "mouseDown", MOUSE_UP = "mouseUp", MOUSE_MOVE = "mouseMove",
            MOUSE_ENTER = "mouseEnter", MOUSE_LEAVE = "mouseLeave";
        public MouseEvent(string type) : base(type, type != MOUSE_ENTER && type != MOUSE_LEAVE) { }
    }

    public class EventDispatcher
    {
        public delegate void EventCallback(CEvent e);

        readonly List<KeyValuePair<string, EventCallback>> listeners = new List<KeyValuePair<string, EventCallback>>();

        public void addEventListener(string type, EventCallback callback) { listeners.Add(new KeyValuePair<string, EventCallback>(type, callback)); }
        public void removeEventListener(string type, EventCallback callback) { listeners.RemoveAll(l => l.Key == type && l.Value == callback); }
        public void addGameObjectEventListener(string type, GameObject receiver, string method)
        {
            addEventListener(type, e => { if (receiver != null) receiver.SendMessage(method, e, SendMessageOptions.DontRequireReceiver); });
        }
        public bool hasEventListener(string type) { return listeners.Any(l => l.Key == type); }

        public virtual void dispatchEvent(CEvent e)
        {
            if (e.target == null) e.target = this;
            invokeListeners(e);
        }
        internal void invokeListeners(CEvent e)
        {
            e.currentTarget = this;
            foreach (KeyValuePair<string, EventCallback> l in listeners.ToArray())
                if (l.Key == e.type) l.Value(e);
        }
    }
}

// Stand-in of the notices package (UPMNoticesHelper, NoticeManager): a posted notice is really shown through
// GUI for its time (a box with its title, text and icon) and its sound is played.
using System.Collections.Generic;
using UnityEngine;

public enum NoticeAppearanceLocation { TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

/// <summary>How a notice appears; this one peeks in quickly from its location.</summary>
public class PeekingNoticeItemQuickIn
{
    public float Width = 360, Height = 72;
}

public class Notice
{
    public string Title = "", Text = "";
    public Texture2D Icon;
    public AudioClip Sound;
    public float Duration, ShownAt = -1;
}

public class NoticeManager : MonoBehaviour
{
    static NoticeManager instance;
    public PeekingNoticeItemQuickIn DefaultItem = new PeekingNoticeItemQuickIn();
    public NoticeAppearanceLocation DefaultLocation = NoticeAppearanceLocation.BottomCenter;
    readonly List<Notice> queue = new List<Notice>();

    public static NoticeManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("NoticeManager");
                DontDestroyOnLoad(go);
                go.AddComponent<AudioSource>();
                instance = go.AddComponent<NoticeManager>();
            }
            return instance;
        }
    }

    public void Post(Notice n)
    {
        if (!queue.Contains(n)) queue.Add(n);
        n.ShownAt = -1;
    }

    void Update()
    {
        if (queue.Count == 0) return;
        Notice n = queue[0];
        if (n.ShownAt < 0)
        {
            n.ShownAt = Time.realtimeSinceStartup;
            if (n.Sound != null && audio != null) audio.PlayOneShot(n.Sound);
        }
        else if (Time.realtimeSinceStartup > n.ShownAt + n.Duration) queue.RemoveAt(0);
    }

    void OnGUI()
    {
        if (queue.Count == 0 || queue[0].ShownAt < 0) return;
        Notice n = queue[0];
        float w = DefaultItem.Width, h = DefaultItem.Height;
        float x = DefaultLocation == NoticeAppearanceLocation.TopLeft || DefaultLocation == NoticeAppearanceLocation.BottomLeft ? 0 :
            DefaultLocation == NoticeAppearanceLocation.TopRight || DefaultLocation == NoticeAppearanceLocation.BottomRight ? Screen.width - w : (Screen.width - w) / 2;
        float y = DefaultLocation <= NoticeAppearanceLocation.TopRight ? 0 : Screen.height - h;
        GUI.Box(new Rect(x, y, w, h), n.Title);
        if (n.Icon != null) GUI.DrawTexture(new Rect(x + 4, y + 4, h - 8, h - 8), n.Icon);
        GUI.Label(new Rect(x + h, y + 24, w - h - 4, h - 28), n.Text);
    }
}

public static class UPMNoticesHelper
{
    public static object GetBlankNotice() { return new Notice(); }

    public static void PostNotice(object notice, string title, string text, float duration, Object target, Texture2D icon, AudioClip sound, float pitch)
    {
        Notice n = (Notice)notice;
        n.Title = title; n.Text = text; n.Duration = duration; n.Icon = icon; n.Sound = sound;
        NoticeManager.Instance.Post(n);
    }
}

using UnityEngine;

/// <summary>
/// Immediate-mode colour controls: RGBCircle draws a colour circle (hue round it, saturation out from its centre)
/// in the current GUILayout area and returns the colour under a click or drag on it, else the colour it was given.
/// </summary>
public static class GUIControlsPainter
{
    public static float circleSize = 180f;

    public static Color RGBCircle(Color value, string label, Texture2D colorCircle)
    {
        if (label != string.Empty)
            GUILayout.Label(label);
        Rect rect = GUILayoutUtility.GetRect(circleSize, circleSize);
        if (colorCircle != null)
            GUI.DrawTexture(rect, colorCircle);
        Event e = Event.current;
        if ((e.type == EventType.MouseDown || e.type == EventType.MouseDrag) && rect.Contains(e.mousePosition))
        {
            Vector2 d = (e.mousePosition - rect.center) / (rect.width / 2f);
            if (d.magnitude <= 1f)
            {
                float hue = Mathf.Repeat(Mathf.Atan2(-d.y, d.x) / (2f * Mathf.PI), 1f);
                value = HueSaturation(hue, d.magnitude, value.a);
                GUI.changed = true;
                e.Use();
            }
        }
        return value;
    }

    static Color HueSaturation(float hue, float saturation, float alpha)
    {
        float h = hue * 6f;
        float r = Mathf.Clamp01(Mathf.Abs(h - 3f) - 1f);
        float g = Mathf.Clamp01(2f - Mathf.Abs(h - 2f));
        float b = Mathf.Clamp01(2f - Mathf.Abs(h - 4f));
        return new Color(1f - saturation * (1f - r), 1f - saturation * (1f - g), 1f - saturation * (1f - b), alpha);
    }
}

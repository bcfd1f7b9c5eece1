/*
 * Scrolls the renderer's main texture with game time at scrollSpeed per second, moving it
 * vertically ten times faster than horizontally.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SkyClouds : MonoBehaviour
{
    public float scrollSpeed;

    public SkyClouds()
    {
        this.scrollSpeed = 0.1f;
    }

    public virtual void Update()
    {
        // Time.time grows without limit, so the offset grows too; the texture wrap mode keeps the
        // visible pattern repeating.
        var offset = Time.time*this.scrollSpeed;
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(offset/10, offset));
    }
}

/*
 * Scrolls the renderer's main texture horizontally by scrollSpeed texture units per second of game
 * time, with no vertical movement.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TextureScroller : MonoBehaviour
{
    public float scrollSpeed;

    public TextureScroller()
    {
        this.scrollSpeed = 0.1f;
    }

    public virtual void Update()
    {
        // Because the offset comes from absolute Time.time and not from accumulated deltas, a
        // change to scrollSpeed at runtime jumps the texture rather than changing its speed
        // smoothly.
        var offset = Time.time*this.scrollSpeed;
        this.renderer.material.mainTextureOffset = new Vector2(offset, 0f);
    }
}

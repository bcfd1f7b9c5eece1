/*
 * Scrolls the main and bump texture offsets over time, each at a different vertical rate.
 */
using UnityEngine;

[System.Serializable]
public class UVScroller : MonoBehaviour
{
	public float scrollSpeed=0.1f;
	public void Update ()
	{
		float offset = Time.time * scrollSpeed;
		// At t=10 with speed 0.1, the offset is 1. The bump map gets (1, -0.143) and the main
		// texture gets (1, 0.1).
		renderer.material.SetTextureOffset ("_BumpMap", new Vector2(offset, offset/-7));
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(offset, offset/10));
	}
}

/*
 * Shows Textures[0] on this object's material while IsActive is set and Textures[1] otherwise,
 * applying the choice again every frame; the array must have at least two entries.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PathAnimation : MonoBehaviour
{
	public Texture2D[] Textures;
	
	public bool IsActive;

    public PathAnimation()
    {
    }

    public override void Update()
    {
        if (this.IsActive)
        {
            this.renderer.material.SetTexture("_MainTex", Textures[0]);
        }
        if (!this.IsActive)
        {
            this.renderer.material.SetTexture("_MainTex", Textures[1]);			
        }
    }

    public override void Main()
    {
    }
}

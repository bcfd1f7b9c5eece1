/*
 * Holds a GUI skin, a style and a texture set in the inspector, and runs in edit mode too.
 */
using System;
using UnityEngine;
using Extensions = UnityScript.Lang.Extensions;

[Serializable]
[ExecuteInEditMode]
public class gamepause : MonoBehaviour
{
    public GUISkin gSkin;

    public GUIStyle menuscreen;

    public Texture2D backgound;

    public virtual void Main()
    {
    }
}

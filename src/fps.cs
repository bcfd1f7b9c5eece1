/*
 * Component that requires a GUIText on the same object; its Update and Main hooks are empty.
 */
using System;
using UnityEngine;
using Extensions = UnityScript.Lang.Extensions;

[Serializable]
[RequireComponent(typeof(GUIText))]
public class fps : MonoBehaviour
{
    public int hi;

    public fps()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}

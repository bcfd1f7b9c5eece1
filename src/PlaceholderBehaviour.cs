/*
 * Unity component whose per-frame Update and Main hooks are both empty.
 */
using System;
using UnityEngine;
using Extensions = UnityScript.Lang.Extensions;

[Serializable]
public class PlaceholderBehaviour : MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}

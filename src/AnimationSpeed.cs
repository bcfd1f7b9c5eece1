/*
 * Applies one playback speed, 1 by default, to every state of this object's Animation component
 * once at Start; changing speed later has no effect.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AnimationSpeed : MonoBehaviour
{
    public float speed;

    public AnimationSpeed()
    {
        speed = 1f;
    }

    public override void Start()
    {
        foreach (AnimationState animationState in this.animation)
        {
            animationState.speed = this.speed;
        }
    }

    public override void Main()
    {
    }
}

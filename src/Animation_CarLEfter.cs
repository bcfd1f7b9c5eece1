/*
 * When anything enters its trigger, makes that object a child of this transform so it follows the
 * animation, then plays the default clip at half speed.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Animation_CarLEfter : MonoBehaviour
{
    public Animation_CarLEfter()
    {
    }

    public override void OnTriggerEnter(Collider other)
    {
        other.transform.parent = transform;
        animation.Play();
        foreach (AnimationState animationState in animation)
        {
            animationState.speed = 0.5f;
        }
    }

    public override void Main()
    {
    }
}

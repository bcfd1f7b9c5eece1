/*
 * Sets the anim flag on the assigned brigeanimation whenever a collider on layer 8 enters this
 * object's trigger; nothing in this class clears the flag again.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ActivateAnimation : MonoBehaviour
{
    public brigeanimation brige;

    public float Timer;

    private float speed;

    public ActivateAnimation()
    {
        speed = 3f;
    }

    public override void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 8)
        {
            brige.anim = true;
        }
    }

    public override void Main()
    {
    }
}

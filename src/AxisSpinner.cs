/*
 * Rotates the object every frame by speedx, speedy and speedz degrees per second about its axes,
 * each 1 by default; multiplying by deltaTime makes the rate independent of frame rate.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AxisSpinner : MonoBehaviour
{
    public float speedx;

    public float speedy;

    public float speedz;

    public AxisSpinner()
    {
        speedx = 1f;
        speedy = 1f;
        speedz = 1f;
    }

    public override void Update()
    {
        transform.Rotate(speedx * Time.deltaTime, speedy * Time.deltaTime, speedz * Time.deltaTime);
    }

    public override void Main()
    {
    }
}

/*
 * Plain serializable data for one foam particle: position, velocity, ext vector, and current and
 * starting intensity.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FoamParticle
{
    public Vector3 pos;
    public Vector3 velo;
    public Vector3 ext;
    public float intensity;
    public float startIntensity;
}

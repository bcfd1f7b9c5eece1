/*
 * Sets how far the camera draws each layer, using four inspector values that are applied once at
 * Start.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[System.Serializable]
public class T4MCamera : MonoBehaviour
{
    public float BackgroundMaxDistance = 1000;

    public float FarMaxDistance = 500;

    public float MiddleMaxDistance = 300;

    public float CloseMaxDistance = 100;

    /// <summary>
    /// Entries left at 0 make layers 0 to 27 use the camera's far clip plane, so only layers 28 to
    /// 31 get their own cull distance.
    /// </summary>
    private float[] distances = new float[32];

    public virtual void Start()
    {
        distances[28] = CloseMaxDistance;
        distances[29] = MiddleMaxDistance;
        distances[30] = FarMaxDistance;
        distances[31] = BackgroundMaxDistance;
        camera.layerCullDistances = distances;
    }
}

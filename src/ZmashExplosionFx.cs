/*
 * Removes its explosion object 0.3 seconds after it starts; the other methods do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ZmashExplosionFx : MonoBehaviour
{
    public ZmashExplosionFx()
    {
    }

    public virtual void Start()
    {
        UnityEngine.Object.Destroy(gameObject, 0.3f);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}

/*
 * Shows the muzzle flash only in the frame stored in m_LastFrameShot. On any later frame it hides
 * the flash and disables this component until it is enabled again.
 */
using UnityEngine;
using System;


[System.Serializable]
public class ShootFx : MonoBehaviour
{
    public Renderer muzzleFlash;
    public int m_LastFrameShot = -1;

    public virtual void LateUpdate()
    {
        if (m_LastFrameShot == UnityEngine.Time.frameCount)
            muzzleFlash.enabled = true;
        else
        {
            muzzleFlash.enabled = false;
            enabled = false;
        }
    }
}

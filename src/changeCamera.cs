/*
 * Trigger zone that sets CameraFollowing.changecameratarget to 3 when a layer 8 collider enters
 * and back to 1 when it leaves. It acts only while both auto-switch settings in Blackbox allow it.
 */
using System;

[Serializable]
public class changeCamera : UnityEngine.MonoBehaviour
{
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // The inequality check avoids rewriting a target that is already set.
        if (Blackbox.getAutoSwitchCamPerspectivesEnabled() != 0 && Blackbox.getAutoSwitchCamPerspectivesEnabledOnlyForThisLevel() && other.gameObject.layer == 8 && followCamera.changecameratarget != 3)
        {
            followCamera.changecameratarget = 3;
        }
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (Blackbox.getAutoSwitchCamPerspectivesEnabled() != 0 && Blackbox.getAutoSwitchCamPerspectivesEnabledOnlyForThisLevel() && other.gameObject.layer == 8 && followCamera.changecameratarget != 1)
        {
            followCamera.changecameratarget = 1;
        }
    }

    public CameraFollowing followCamera;
}

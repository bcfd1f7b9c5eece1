/*
 * The first time a layer 8 collider enters, starts the camera break animation on followCamera and
 * the target animation on camtar, but only if the camera target is currently 1.
 */
using System;

[Serializable]
public class changeCamera_Animation : UnityEngine.MonoBehaviour
{
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.layer == 8 && ones)
        {
            if (followCamera != null)
            {
                if (followCamera.changecameratarget == 1)
                {
                    followCamera.camerabreakanimation = true;
                    camtar.cameratargeranimation = true;
                }
            }
            // ones is cleared even when no animation started, so the zone never acts again.
            ones = false;
        }
    }

    public CameraFollowing followCamera;

    public CameraTarget camtar;

    private bool ones = true;
}

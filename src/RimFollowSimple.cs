/*
 * After each frame's movement, pins this object to follow, offset by followRel in follow's own
 * axes, then turns it toward lookAt and adds lookRel. Either target may be left empty, and nothing
 * happens while time is paused.
 */
using System;

[Serializable]
public class RimFollowSimple : UnityEngine.MonoBehaviour
{
    public virtual void LateUpdate()
    {
        if (UnityEngine.Time.timeScale <= 0)
        {
            return;
        }
        if (follow)
        {
            transform.position = follow.position + follow.TransformDirection(followRel);
        }
        if (lookAt)
        {
            transform.LookAt(lookAt.position, lookAt.up);
            transform.localEulerAngles = transform.localEulerAngles + lookRel;
        }
    }

    public UnityEngine.Transform lookAt;

    public UnityEngine.Vector3 lookRel;

    public UnityEngine.Transform follow;

    public UnityEngine.Vector3 followRel;
}

/*
 * After each frame's movement, places this rim at one of four follow transforms chosen by
 * Blackbox.chosenWheelsIndex, offset by followRel in that transform's own axes. It then optionally
 * turns the rim to face lookAt and adds the lookRel angles.
 */
using System;

[Serializable]
public class RimFollowIK : UnityEngine.MonoBehaviour
{
    public virtual void LateUpdate()
    {
        // Nothing moves while time is paused.
        if (UnityEngine.Time.timeScale <= 0)
        {
            return;
        }
        // An index outside 1 to 4 leaves the position where it was.
        if (Blackbox.chosenWheelsIndex == 1)
        {
            transform.position = follow.position + follow.TransformDirection(followRel);
        }
        if (Blackbox.chosenWheelsIndex == 2)
        {
            transform.position = follow1.position + follow1.TransformDirection(followRel);
        }
        if (Blackbox.chosenWheelsIndex == 3)
        {
            transform.position = follow2.position + follow2.TransformDirection(followRel);
        }
        if (Blackbox.chosenWheelsIndex == 4)
        {
            transform.position = follow3.position + follow3.TransformDirection(followRel);
        }
        if (lookAt)
        {
            transform.LookAt(lookAt.position, lookAt.up);
            // lookRel is added after LookAt, so it adjusts the aim in local Euler angles.
            transform.localEulerAngles = transform.localEulerAngles + lookRel;
        }
    }

    public UnityEngine.Transform lookAt;

    public UnityEngine.Vector3 lookRel;

    public UnityEngine.Transform follow;

    public UnityEngine.Transform follow1;

    public UnityEngine.Transform follow2;

    public UnityEngine.Transform follow3;

    public UnityEngine.Vector3 followRel;
}

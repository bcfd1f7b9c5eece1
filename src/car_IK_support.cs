/*
 * After each frame's movement, moves this object onto one of four support points picked by
 * Blackbox.chosenWheelsIndex, plus supportOffset.
 */
using System;

[Serializable]
public class car_IK_support : UnityEngine.MonoBehaviour
{
    public virtual void LateUpdate()
    {
        if (UnityEngine.Time.timeScale <= 0)
        {
            return;
        }
        if (Blackbox.chosenWheelsIndex == 1)
        {
            // supportOffset is added in world axes and does not rotate with the support point; an
            // index outside 1 to 4 leaves the object where it is.
            transform.position = supportPoint1.position + supportOffset;
        }
        if (Blackbox.chosenWheelsIndex == 2)
        {
            transform.position = supportPoint2.position + supportOffset;
        }
        if (Blackbox.chosenWheelsIndex == 3)
        {
            transform.position = supportPoint3.position + supportOffset;
        }
        if (Blackbox.chosenWheelsIndex == 4)
        {
            transform.position = supportPoint4.position + supportOffset;
        }
    }

    public UnityEngine.Transform supportPoint1;

    public UnityEngine.Transform supportPoint2;

    public UnityEngine.Transform supportPoint3;

    public UnityEngine.Transform supportPoint4;

    public UnityEngine.Vector3 supportOffset;
}

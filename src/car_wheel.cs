/*
 * Each frame, sets this wheel model where its WheelCollider's tire meets the ground, or at full
 * suspension drop when the downward ray hits nothing, then turns it by steer angle and an
 * accumulated spin. Sideways slip above 2 spawns SlipPrefab at the contact point.
 */
using System;

[Serializable]
public class car_wheel : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        UnityEngine.RaycastHit hit;
        hit = new UnityEngine.RaycastHit();
        UnityEngine.Vector3 wheelCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
        // The ray reaches suspensionDistance plus radius, the farthest the tire's bottom can sit
        // below the center.
        if (UnityEngine.Physics.Raycast(wheelCenter, -CorrespondingCollider.transform.up, out hit, (CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)))
        {
            transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
        }
        else
        {
            transform.position = wheelCenter - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
        }
        transform.rotation = CorrespondingCollider.transform.rotation * UnityEngine.Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
        // rpm times 6 gives degrees per second; for example, 100 rpm over 0.02 s adds 12 degrees.
        RotationValue += CorrespondingCollider.rpm * 6 * UnityEngine.Time.deltaTime;
        UnityEngine.WheelHit wheelHit;
        wheelHit = new UnityEngine.WheelHit();
        CorrespondingCollider.GetGroundHit(out wheelHit);
        if (!(UnityEngine.Mathf.Abs(wheelHit.sidewaysSlip) <= 2f) && (bool)SlipPrefab)
        {
            UnityEngine.Object.Instantiate(SlipPrefab, wheelHit.point, UnityEngine.Quaternion.identity);
        }
    }

    public UnityEngine.WheelCollider CorrespondingCollider;

    public UnityEngine.GameObject SlipPrefab;

    private float RotationValue;
}

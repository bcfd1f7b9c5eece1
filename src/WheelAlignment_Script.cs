/*
 * Keeps a wheel model on its WheelCollider each frame. A ray from the collider centre finds the
 * ground and sets the model one radius above it, or at full suspension travel when nothing is hit;
 * the model then takes the collider's rotation plus steering and an accumulated spin.
 */
using System;

[Serializable]
public class WheelAlignment_Script : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        UnityEngine.RaycastHit hit;
        hit = new UnityEngine.RaycastHit();
        UnityEngine.Vector3 colliderCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
        if (UnityEngine.Physics.Raycast(colliderCenter, -CorrespondingCollider.transform.up, out hit, (CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)))
        {
            transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
        }
        else
        {
            transform.position = colliderCenter - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
        }
        transform.rotation = CorrespondingCollider.transform.rotation * UnityEngine.Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
        // rpm times 6 gives degrees per second, since 360 / 60 = 6; for example, 60 rpm adds 360
        // degrees a second.
        RotationValue += CorrespondingCollider.rpm * 6 * UnityEngine.Time.deltaTime;
        UnityEngine.WheelHit wheelHit;
        wheelHit = new UnityEngine.WheelHit();
        CorrespondingCollider.GetGroundHit(out wheelHit);
        // SlipPrefab is spawned on every frame while the sideways slip exceeds 2.
        if (!(UnityEngine.Mathf.Abs(wheelHit.sidewaysSlip) <= 2f) && SlipPrefab)
        {
            UnityEngine.Object.Instantiate(SlipPrefab, wheelHit.point, UnityEngine.Quaternion.identity);
        }
    }

    public UnityEngine.WheelCollider CorrespondingCollider;

    public UnityEngine.GameObject SlipPrefab;

    private float RotationValue;
}

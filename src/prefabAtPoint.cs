/*
 * While the left mouse button is held, places a copy of the object at most once every rate seconds
 * where a ray from this object's camera hits a collider. Each copy is tilted so its up axis
 * matches the surface normal.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PrefabAtPoint : MonoBehaviour
{
    public Transform @object;
    public float rate;
    private float nextCopy;

    public virtual void Update()
    {
        if (UnityEngine.Input.GetKey("mouse 0") && !(UnityEngine.Time.time <= nextCopy))
        {
            // The wait starts even when the ray then hits nothing. nextCopy starts at 0, so the
            // first click places a copy at once.
            nextCopy = UnityEngine.Time.time + rate;
            Ray ray = camera.ScreenPointToRay(UnityEngine.Input.mousePosition);
            RaycastHit hit;
            hit = default(RaycastHit);

            if (Physics.Raycast(ray, out hit))
            {
                Quaternion qAlign = Quaternion.FromToRotation(Vector3.up, hit.normal);
                Instantiate(@object, hit.point, qAlign);
            }
        }
    }
}

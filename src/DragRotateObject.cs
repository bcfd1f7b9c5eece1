/*
 * Lets the player spin an object about its vertical axis by dragging the mouse, then lets it go
 * with a flick. A press to the right of dragAtMouseXGreater stops any spin, records the starting
 * rotation and the inverse look rotation toward a point 100 units along the mouse ray, and starts
 * Spin. Spin turns the object each frame while the button is held and keeps a short history of
 * directions. Kick then turns the last change in direction into an angular velocity about Y.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
[RequireComponent(typeof(SphereCollider))]
[RequireComponent(typeof(Rigidbody))]
public class DragRotateObject : MonoBehaviour
{
    public Transform alsoToBeRotatedTranform;
    [HideInInspector]
    public int dragAtMouseXGreater;
    private int minAngle = -180;
    private int maxAngle = 180;
    public int numberAverages = 3;
    private Quaternion originalRotation;
    private Quaternion offsetRotation;

    public virtual void Awake()
    {
        // Clamping with numberAverages as its own upper bound only raises values below 1, so the
        // average taken in Spin never divides by zero.
        numberAverages = Mathf.Clamp(numberAverages, 1, numberAverages);
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            if (!(UnityEngine.Input.mousePosition.x <= dragAtMouseXGreater))
            {
                RaycastHit hit;
                hit = default(RaycastHit);
                Vector3 dir;
                dir = default(Vector3);
                rigidbody.angularVelocity = Vector3.zero;
                Ray ray;
                ray = Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
                Vector3 hitPoint;
                hitPoint = ray.GetPoint(100);
                originalRotation = transform.rotation;
                dir = (hitPoint - transform.position);
                // Multiplying by this inverse cancels the starting look direction, so the object
                // does not jump when the drag begins. It then turns only by how much the pointer
                // direction has changed.
                offsetRotation = Quaternion.Inverse(Quaternion.LookRotation(dir));
                StartCoroutine(Spin(dir));
            }
        }

        if (alsoToBeRotatedTranform)
        {
            // The second transform copies the full orientation every frame, whether or not a drag
            // is running.
            alsoToBeRotatedTranform.transform.eulerAngles = transform.eulerAngles;
        }
    }

    public virtual IEnumerator Spin(Vector3 dir)
    {
        dir.x = 0;
        dir.z = 0;
        RaycastHit hit;
        hit = default(RaycastHit);
        UnityScript.Lang.Array previousDirList = new UnityScript.Lang.Array();
        Vector3 currentDir;
        currentDir = default(Vector3);
        // Filling the list with numberAverages zero vectors makes RemoveAt(0) always find an
        // element, so the list keeps the same length.
        for (int i = 0; (i < numberAverages); i++)
        {
            previousDirList.Add(currentDir);
        }
        currentDir = dir;

        while ((UnityEngine.Input.GetMouseButton(0) && (UnityEngine.Input.mousePosition.x > dragAtMouseXGreater)))
        {
            previousDirList.RemoveAt(0);
            previousDirList.Add(currentDir);

            Vector3 hitPoint = Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition).GetPoint(100);
            currentDir = (hitPoint - transform.position);
            transform.rotation = ((Quaternion.LookRotation(currentDir) * offsetRotation) * originalRotation);
            // Dropping the x and z angles limits the turn to yaw.
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            yield return null;
        }
        Vector3 avgPreviousDir = Vector3.zero;
        IEnumerator enumerator1 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(previousDirList);
        while (enumerator1.MoveNext())
        {
            Vector3 previousDir = (Vector3)enumerator1.Current;
            avgPreviousDir += previousDir;
            UnityScript.Lang.UnityRuntimeServices.Update(enumerator1, previousDir);
        }
        // If the drag lasted fewer frames than numberAverages, the leftover zero entries pull this
        // average toward zero.
        avgPreviousDir /= numberAverages;
        Kick(currentDir, avgPreviousDir);
    }

    public virtual void Kick(Vector3 r2, Vector3 r1)
    {
        Vector3 dir;
        dir = default(Vector3);
        Vector3 torque;
        torque = default(Vector3);
        dir = ((r2 - r1) / UnityEngine.Time.deltaTime);
        // Cross(r, v)/|r|² gives the angular velocity of a point at r moving at v. For example, r2
        // = (0,0,10) and dir = (10,0,0) give (0,100,0)/100, which is 1 rad/s about Y. The x and z
        // parts are then cleared.
        Vector3 _torque = Vector3.Cross(r2, dir) / r2.sqrMagnitude;
        _torque.x = 0;
        _torque.z = 0;
        rigidbody.angularVelocity = _torque;
    }
}

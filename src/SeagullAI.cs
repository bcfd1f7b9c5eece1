/*
 * Moves a bird along one randomly picked waypoint path, plays random calls held back by the shared
 * Core.heat value, and makes it fall when damaged. Start picks the path and speed and adds one to
 * Core.BirdOnScene. LateUpdate steers toward the current waypoint and moves on to the next one
 * when close. ApplyDamage stops the steering, drops the bird and subtracts one from the count.
 */
using UnityEngine;
using System;

[System.Serializable]
public class SeagullAI : MonoBehaviour
{
    private Transform[] waypoints;
    private int currentWaypoint;
    public float rotateSpeed = 5;
    public float moveSpeed = 1;
    public float magnitudeMax = 10;
    public bool dead;
    public GameObject anim;
    public AudioClip[] sounds = new AudioClip[0];
    public float soundFrequency = 1;

    public virtual void Start()
    {
        int pathCount = Core.waypointList.length;
        // Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
        // pathCount - 1.
        waypoints = (Transform[])((UnityScript.Lang.Array)Core.waypointList[UnityEngine.Random.Range(0, pathCount)]).ToBuiltin(typeof(Transform));
        // The int overload gives whole speeds from 10 to 19.
        moveSpeed = UnityEngine.Random.Range(10, 20);
        Core.BirdOnScene += 1;
    }

    public virtual void LateUpdate()
    {
        if (!dead)
        {
            // The offset is measured in this object's local space, so the object's scale changes
            // how near the 10-unit switch point is.
            Vector3 relativePos = transform.InverseTransformPoint(new Vector3(waypoints[currentWaypoint].position.x, waypoints[currentWaypoint].position.y, waypoints[currentWaypoint].position.z));
            Quaternion rotation = Quaternion.LookRotation((new Vector3(waypoints[currentWaypoint].position.x, waypoints[currentWaypoint].position.y, waypoints[currentWaypoint].position.z) - transform.position));
            // The bird always flies along its own forward axis, so this gradual turn makes it arc
            // toward the waypoint rather than snap to it.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, UnityEngine.Time.deltaTime * rotateSpeed);
            Vector3 forward = transform.TransformDirection(Vector3.forward);
            transform.position = transform.position + forward * moveSpeed * UnityEngine.Time.deltaTime;

            if (!(relativePos.magnitude >= 10))
            {
                currentWaypoint++;

                if (currentWaypoint >= UnityScript.Lang.Extensions.get_length(waypoints))
                {
                    currentWaypoint = 0;
                }
            }
        }

        // A random value in 0..1 raised to 1/(soundFrequency*deltaTime) is compared with heat. For
        // example, frequency 1 at 0.02 s per frame gives exponent 50. At heat 0 a call plays on
        // almost every frame, and once heat reaches 1 no call plays. Each call adds 0.1 at
        // frequency 1. This check runs for dead birds too.
        if (!(Core.heat >= Mathf.Pow(UnityEngine.Random.value, 1 / soundFrequency / UnityEngine.Time.deltaTime)))
        {
            AudioSource.PlayClipAtPoint(sounds[UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(sounds))], transform.position, 0.9f);
            Core.heat += 1 / soundFrequency / 10;
        }
    }

    public virtual void ApplyDamage()
    {
        if (dead)
        {
            return;
        }
        dead = true;
        // Gravity together with a -10 vertical velocity makes the bird drop, and Destroy removes
        // it two seconds later.
        rigidbody.useGravity = true;
        Vector3 velocity = rigidbody.velocity;
        velocity.y = -10;
        rigidbody.velocity = velocity;

        anim.animation.Stop();
        UnityEngine.Object.Destroy(gameObject, 2);

        Core.BirdOnScene -= 1;
    }
}

/*
 * Pushes nearby rigidbodies away once, on the first physics step that runs while the game is not
 * paused.
 */
using System;
using UnityEngine;
using Extensions = UnityScript.Lang.Extensions;

[Serializable]
public class ShockwaveOnStart : MonoBehaviour
{
    private bool done;

    public ShockwaveOnStart()
    {
    }

    public virtual void Start()
    {
        done = false;
    }

    public virtual void FixedUpdate()
    {
        // While timeScale is zero or below the step is skipped, so the push waits until time
        // resumes.
        if (Time.timeScale <= 0)
        {
            return;
        }

        Collider[] hits;
        Collider hit;
        if (!done)
        {
            done = true;
            hits = Physics.OverlapSphere(transform.position, 5f);
            for (int i = 0, count = hits.Length; i < count; ++i)
            {
                hit = hits[i];
                // Colliders without an attached rigidbody are skipped.
                if (hit.rigidbody)
                {
                    // Bodies are gathered within 5 units, but the force radius is 50, so falloff
                    // barely weakens the 50 push.
                    hit.rigidbody.AddExplosionForce(50f, transform.position, 50f, 30f);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}

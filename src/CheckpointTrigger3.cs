/*
 * When a layer 8 collider enters, reports this trigger's position to EndofControl as a checkpoint
 * and destroys every listed object that still exists.
 */
using System;

[Serializable]
public class CheckpointTrigger3 : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        endOfControl = (EndofControl)UnityEngine.Object.FindObjectOfType(typeof(EndofControl));
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // A disabled component still receives trigger messages, so this check is what makes
        // disabling it stop the checkpoint.
        if (!enabled)
        {
            return;
        }
        if (other.gameObject.layer == 8)
        {
            endOfControl.triggerCheckpoint(transform.position.x, transform.position.y, transform.position.z, false);
            var i = 0;
            for (; i < UnityScript.Lang.Extensions.get_length(deleteobject); i++)
            {
                // Entries that were already destroyed or never set are skipped.
                if (deleteobject[i] != null)
                {
                    UnityEngine.Object.Destroy(deleteobject[i]);
                }
            }
        }
    }

    public UnityEngine.GameObject[] deleteobject;

    private EndofControl endOfControl;
}

/*
 * Moves the object back and forth along z like Brige_mov_z, pausing at ForwardEndZ and BackEndZ
 * before reversing. The forward start test reads the local z, while the move and the other tests
 * use world z. Each Update also schedules the object's destruction DestroyDelay seconds ahead. The
 * earliest scheduled destruction wins, so the object lives about DestroyDelay seconds after its
 * first frame.
 */
using UnityEngine;

[System.Serializable]
public class TimedBridgeMovZ : MonoBehaviour
{
    private bool movingForward;
    private bool movingBack;

    public float ForwardStartZ;
    public float ForwardEndZ;
    public float BackStartZ;
    public float BackEndZ;
    public float speed;
    private float waitTimer;
    public float waittime;
    public int DestroyDelay;

    public TimedBridgeMovZ ()
    {
        movingForward = true;
        speed = 1.5f;
    }

    public void Update ()
    {
        // This test reads localPosition, so for a child object ForwardStartZ is measured in the
        // parent's space.
        if (!(transform.localPosition.z > ForwardStartZ) && movingForward) {
            var newZ = transform.position.z + Time.deltaTime * speed;
            var position = transform.position;
            position.z = newZ;
            transform.position = position;
        }
        if (!(transform.position.z < ForwardEndZ)) {
            // The pause ends when waitTimer exceeds waittime. It counts at twice real time, so a
            // waittime of 2 lasts about one second.
            if (!(waitTimer <= waittime)) {
                waitTimer = 0;
                movingForward = false;
                movingBack = true;
            }
            waitTimer += 2.0f * Time.deltaTime;
        }
        if (!(transform.position.z < BackStartZ) && movingBack) {
            var newZ = transform.position.z - Time.deltaTime * speed;
            var position = transform.position;
            position.z = newZ;
            transform.position = position;
        }
        if (!(transform.position.z > BackEndZ)) {
            if (!(waitTimer <= waittime)) {
                waitTimer = 0;
                movingForward = true;
                movingBack = false;
            }
            waitTimer += 2.0f * Time.deltaTime;
        }
        // With DestroyDelay at 0, the object is removed at the end of its first frame.
        Destroy(gameObject, DestroyDelay);
    }

}

/*
 * Moves the object back and forth along world z each frame. It goes forward at `speed` while `one`
 * is set and z is at most ForwardStartZ. Once z reaches ForwardEndZ it waits, then switches to
 * moving back. It moves back while `two` is set and z is at least BackStartZ, and waits again at
 * BackEndZ before turning forward.
 */
using UnityEngine;

[System.Serializable]
public class Brige_mov_z : MonoBehaviour
{
    private bool one;
    private bool two;
    
    public float ForwardStartZ;
    public float ForwardEndZ;
    public float BackStartZ;
    public float BackEndZ;
    public float speed;
    private float wai;
    public float waittime;
    
    public Brige_mov_z ()
    {
        one = true;
        speed = 1.5f;
    }

    public void Update ()
    {
        if (!(transform.position.z > ForwardStartZ) && one) {
            // The step is frame-rate independent. At speed 1.5 and a 0.02 s frame, z grows by
            // 0.03.
            var newZ = transform.position.z + Time.deltaTime * speed;
            var position = transform.position;
            position.z = newZ;
            transform.position = position;
        }
        if (!(transform.position.z < ForwardEndZ)) {
            // The pause ends once wai exceeds waittime. wai grows at twice real time, so a
            // waittime of 3 lasts about 1.5 seconds. The one wai counter serves both ends.
            if (!(wai <= waittime)) {
                wai = 0;
                one = false;
                two = true;
            }
            wai += 2.0f * Time.deltaTime;
        }
        if (!(transform.position.z < BackStartZ) && two) {
            var newZ = transform.position.z - Time.deltaTime * speed;
            var position = transform.position;
            position.z = newZ;
            transform.position = position;
        }
        if (!(transform.position.z > BackEndZ)) {
            if (!(wai <= waittime)) {
                wai = 0;
                one = true;
                two = false;
            }
            wai += 2.0f * Time.deltaTime;
        }
    }

}

/*
 * Rocks the object about local x by editing the quaternion's x component directly, not an angle in
 * degrees, and alternates between a forward and a backward phase. The audio volume tracks the
 * shared master volume.
 */
using UnityEngine;

[System.Serializable]
public class Brige_rot : MonoBehaviour
{
    private bool one;
    private bool two;

    public float ForwardStartX;
    public float ForwardEndX;
    public float BackStartX;
    public float BackEndX;	
    public float speed;
    public float offset;
    public Brige_rot ()
    {
        one = true;
        ForwardStartX = 0.1f;
        ForwardEndX = 0.1f;
        BackStartX = 0.09f;
        BackEndX = -0.161f;
        speed = -0.15f;
        offset = 10.0f;
    }

    public void Update ()
    {
        audio.volume = Blackbox.gameSettingsMasterVolume;
        // offset starts at 10 and only grows, so with the default value the swing is active from
        // the first frame. A lower inspector value delays it by (10 - offset) / 2 seconds, for
        // example 6 gives 2 seconds.
        if (!(offset < 10)) {
            if (!(transform.localRotation.x > ForwardStartX) && one) {
                // With speed -0.15, this step lowers x by 0.0015 per second, and the backward step
                // raises it by the same amount.
                var newX = transform.localRotation.x + speed * Time.deltaTime / 100.0f;
                var rotation = transform.localRotation;
                rotation.x = newX;
                transform.localRotation = rotation;
                if (!(transform.localRotation.x < ForwardEndX)) {
                    one = false;
                    two = true;
                }
            }
            if (!(transform.localRotation.x < BackStartX) && two) {
                var newX = transform.localRotation.x - speed * Time.deltaTime / 100.0f;
                var rotation = transform.localRotation;
                rotation.x = newX;
                transform.localRotation = rotation;
                if (!(transform.localRotation.x > BackEndX)) {
                    one = true;
                    two = false;
                }
            }
        }
        offset += 2.0f * Time.deltaTime;
    }

}

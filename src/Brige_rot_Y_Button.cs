/*
 * After an initial delay, turns the object about local y by editing the quaternion y component. It
 * moves one way while one is set and the opposite way while two is set, and plays its sound once
 * per run in the second direction. overalltime grows by twice the frame time, so overallwaittime
 * counts half-seconds.
 */
using UnityEngine;

[System.Serializable]
public class Brige_rot_Y_Button : MonoBehaviour
{
    public bool one;
    public bool two;
    
    public float UpperY;
    public float LowerY;
    public float speed;
    public float wai;
    public float waittime;
    public float overallwaittime;
    public float overalltime;
    public bool sound;
    private bool ones;
    
    public Brige_rot_Y_Button ()
    {
        one = true;
        UpperY = 0.1f;
        LowerY = 0.09f;
        speed = -0.15f;
        ones = true;
    }

    public void Update ()
    {
        overalltime += 2.0f * Time.deltaTime;
        audio.volume = Blackbox.gameSettingsMasterVolume;
        if (!(overalltime <= overallwaittime)) {
            if (!(transform.localRotation.y > UpperY) && one) {
                audio.Stop();
                var newY = transform.localRotation.y + speed * Time.deltaTime / 100.0f;
                var rotation = transform.localRotation;
                rotation.y = newY;
                transform.localRotation = rotation;
                // Re-arms the sound so the next run while two is set plays it once more.
                ones = true;
            }
            // Because speed is negative by default, this branch raises y by 0.0015 per second,
            // while the one branch lowers it.
            if (!(transform.localRotation.y < LowerY) && two) {
                this.sound = true;
                if (this.sound && ones) {
                    audio.Play();
                    ones = false;
                }
                var newY = transform.localRotation.y - speed * Time.deltaTime / 100.0f;
                var rotation = transform.localRotation;
                rotation.y = newY;
                transform.localRotation = rotation;
            }
            // Below 0.088 the sound stops even though two is still set.
            if (!(transform.localRotation.y > 0.088f) && two) {
                audio.Stop();
            }
        }
    }

}

/*
 * After overallwaittime, counted at twice real time, this edits the local quaternion y component
 * one way while one is set and the other way while two is set. display mirrors the current y so it
 * can be watched in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class Brige_rot_Y_Button1 : MonoBehaviour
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
    public float display;
    
    public Brige_rot_Y_Button1 ()
    {
        one = true;
        UpperY = 0.1f;
        LowerY = 0.09f;
        speed = -0.15f;
    }

    public void Update ()
    {
        overalltime += 2.0f * Time.deltaTime;
        display = transform.localRotation.y;
        if (!(overalltime <= overallwaittime)) {
            // While y is at least UpperY, this raises it by 0.0015 per second, given the default
            // speed of -0.15.
            if (!(transform.localRotation.y < UpperY) && one) {
                var newY = transform.localRotation.y - speed * Time.deltaTime / 100.0f;
                var rotation = transform.localRotation;
                rotation.y = newY;
                transform.localRotation = rotation;
            }
            // While y is at most LowerY, this lowers it by the same rate.
            if (!(transform.localRotation.y > LowerY) && two) {
                var newY = transform.localRotation.y + speed * Time.deltaTime / 100.0f;
                var rotation = transform.localRotation;
                rotation.y = newY;
                transform.localRotation = rotation;
            }
        }
    }

}

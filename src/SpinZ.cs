/*
 * Turns the object about its local z axis at `speed` degrees per second, 2 by default, by adding
 * to the local Euler z each frame.
 */
using UnityEngine;

[System.Serializable]
public class SpinZ : MonoBehaviour
{
    public float speed;
    
    public SpinZ ()
    {
        speed = 2.0f;
    }

    public void Update ()
    {
        // Unity keeps Euler angles in the 0–360 range, so the sum wraps rather than growing
        // without bound.
        var newZ = transform.localEulerAngles.z + speed * Time.deltaTime;
        var rotation = transform.localEulerAngles;
        rotation.z = newZ;
        transform.localEulerAngles = rotation;
    }

}

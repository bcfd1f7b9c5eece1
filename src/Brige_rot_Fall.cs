/*
 * After anything enters its trigger, tips the object by lowering its world rotation's quaternion x
 * component by one unit per second until the component reaches -0.5.
 */
using UnityEngine;

[System.Serializable]
public class Brige_rot_Fall : MonoBehaviour
{
    private bool one;
    
    public Brige_rot_Fall ()
    {
    }

    public void Update ()
    {
        if (one) {
            if (!(transform.rotation.x <= -0.5f)) {
                var newX = transform.rotation.x - Time.deltaTime;
                var rotation = transform.rotation;
                rotation.x = newX;
                transform.rotation = rotation;
            }
        }
    }

    public void OnTriggerEnter (UnityEngine.Collider other)
    {
        one = true;
    }

}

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
        var newZ = transform.localRotation.z + speed * Time.deltaTime;
        var rotation = transform.localRotation;
        rotation.z = newZ;
        transform.localRotation = rotation;
    }

}

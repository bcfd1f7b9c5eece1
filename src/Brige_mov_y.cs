/*
 * Sinks the object in world y at speed units per second each frame and schedules its destruction
 * 100 seconds later.
 */
using UnityEngine;

[System.Serializable]
public class Brige_mov_y : MonoBehaviour
{
    public float speed;
    public Brige_mov_y ()
    {
        speed = 0.2f;
    }

    public void Update ()
    {
        var newY = transform.position.y - (Time.deltaTime * speed);
        var position = transform.position;
        position.y = newY;
        transform.position = position;
        Destroy(gameObject, 100.0f);
    }

}

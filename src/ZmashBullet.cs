/*
 * Moves a bullet along the ground plane each frame, damages the first non-player, non-bullet
 * collider it touches, and removes itself on hit or after five seconds.
 */
using System;

using UnityEngine;

[Serializable]
public class ZmashBullet : MonoBehaviour
{
    public int damageAmount = 50;

    public float speed = 0.035f;

    public Vector3 dir;

    public float spawnRate = 0.25f;

    public virtual void Start()
    {
        UnityEngine.Object.Destroy(gameObject, 5);
    }

    public virtual void Update()
    {
        // Only dir.x and dir.z are used, so the bullet keeps its height, and the distance moved
        // scales with frame time.
        gameObject.transform.position += new Vector3(
            (this.dir.x * this.speed * global::UnityEngine.Time.deltaTime),
            0,
            (this.dir.z * this.speed * global::UnityEngine.Time.deltaTime)
        );
    }

    public virtual void OnTriggerEnter(Collider r)
    {
        if (r.tag == "player" || r.tag == "bullet")
        {
            return;
        }

        r.gameObject.SendMessage("OnDamage", this.damageAmount, SendMessageOptions.DontRequireReceiver);

        Destroy(gameObject);
    }
}

/*
 * Rocks the object by changing the raw z component of its local rotation quaternion, not an Euler
 * angle, in FixedUpdate. Nothing moves until overalltime, counted at twice real time, exceeds
 * overallwaittime. After that it alternates forward and back phases, with a pause at each end like
 * Brige_mov_z. stopsCar mirrors the forward flag, so a collision during the forward phase stops
 * the assigned car's motor and any other collision restores the motor speed recorded at Start.
 */
using UnityEngine;

[System.Serializable]
public class Brige_rot_Z : MonoBehaviour
{
    private bool one;
    private bool two;
    
    public float ForwardStartZ;
    public float ForwardEndZ;
    public float BackStartZ;
    public float BackEndZ;	
    public float speed;
    public float waitTimer;
    public float waittime;
    public float overallwaittime;
    public float overalltime;
    public Car car;
    private bool stopsCar;
    private float startMotorSpeed;
    public float display;

    public Brige_rot_Z ()
    {
        one = true;
        ForwardStartZ = 0.1f;
        ForwardEndZ = 0.1f;
        BackStartZ = 0.09f;
        BackEndZ = -0.161f;
        // The sign of speed sets the direction. With -0.15 the forward step lowers the z component
        // by 0.0015 per second.
        speed = -0.15f;
    }

    public void Start ()
    {
        if (car) {
            // The motor speed is captured once, so a later collision restores this value rather
            // than whatever the car had just before.
            startMotorSpeed = car.motorSpeed;
        }
    }

    public void FixedUpdate ()
    {
        // While the game is paused, timers and rotation stay frozen.
        if(!(Time.timeScale > 0)) return;
        overalltime += 2.0f * Time.deltaTime;
        if (!(overalltime <= overallwaittime)) {
            stopsCar = one;
            if (!(transform.localRotation.z > ForwardStartZ) && one) {
                // Dividing by 100 keeps the steps small. At speed -0.15 and a 0.02 s step, z
                // changes by -0.00003.
                var newZ = transform.localRotation.z + speed * Time.deltaTime / 100.0f;
                var rotation = transform.localRotation;
                rotation.z = newZ;
                transform.localRotation = rotation;
            }
            if (!(transform.localRotation.z < ForwardEndZ)) {
                // Here the pause ends when waitTimer reaches waittime. Brige_rot_x needs it
                // exceeded.
                if (!(waitTimer < waittime)) {
                    waitTimer = 0;
                    one = false;
                    two = true;
                }
                waitTimer += 2.0f * Time.deltaTime;
            }
            if (!(transform.localRotation.z < BackStartZ) && two) {
                var newZ = transform.localRotation.z - speed * Time.deltaTime / 100.0f;
                var rotation = transform.localRotation;
                rotation.z = newZ;
                transform.localRotation = rotation;
            }
            if (!(transform.localRotation.z > BackEndZ)) {
                if (!(waitTimer < waittime)) {
                    waitTimer = 0;
                    one = true;
                    two = false;
                }
                waitTimer += 2.0f * Time.deltaTime;
            }
        }
        // display is refreshed even before the initial overall wait ends.
        display = transform.localRotation.z;
    }

    public void OnCollisionEnter (UnityEngine.Collision collision)
    {
        if (car) {
            // stopsCar stays false until the overall wait has passed, so early collisions restore
            // the start motor speed.
            if (stopsCar) {
                car.motorSpeed = 0;
            } else {
                car.motorSpeed = startMotorSpeed;
            }
        }
    }

}

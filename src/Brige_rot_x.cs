/*
 * Works like Brige_rot_Z but on the x component of the local rotation quaternion. It runs in
 * Update with no pause check and copies the master volume to its audio source every frame. The
 * forward and back phases, the pauses at ForwardEndX and BackEndX, and the initial overallwaittime
 * delay all use counters that grow at twice real time. stopsCar follows the forward flag: a
 * collision in that phase sets the car's motor speed to 0, and otherwise restores the speed read
 * in Start.
 */
using UnityEngine;

[System.Serializable]
public class Brige_rot_x : MonoBehaviour
{
    private bool one;
    private bool two;

    public float ForwardStartX;
    public float ForwardEndX;
    public float BackStartX;
    public float BackEndX;	
    public float speed;
    public float waitTimer;
    public float waittime;
    public float overallwaittime;
    public float overalltime;
    public Car car;
    private bool stopsCar;
    private float startMotorSpeed;
    
    public Brige_rot_x ()
    {
        one = true;
        ForwardStartX = 0.1f;
        ForwardEndX = 0.1f;
        BackStartX = 0.09f;
        BackEndX = -0.161f;
        speed = -0.15f;
    }

    public void Start ()
    {
        if (car) {
            startMotorSpeed = car.motorSpeed;
        }
    }

    public void Update ()
    {
        // This needs an audio source on the same object, since it is read every frame without a
        // check.
        audio.volume = Blackbox.gameSettingsMasterVolume;
        overalltime += 2.0f * Time.deltaTime;
        if (!(overalltime <= overallwaittime)) {
            stopsCar = one;
            if (!(transform.localRotation.x > ForwardStartX) && one) {
                // The step is speed × deltaTime / 100. At the default -0.15 and a 0.016 s frame,
                // that is -0.000024.
                var newX = transform.localRotation.x + speed * Time.deltaTime / 100.0f;
                var rotation = transform.localRotation;
                rotation.x = newX;
                transform.localRotation = rotation;
            }
            if (!(transform.localRotation.x < ForwardEndX)) {
                // The pause ends only once waitTimer exceeds waittime, and the counter is shared
                // by both ends.
                if (!(waitTimer <= waittime)) {
                    waitTimer = 0;
                    one = false;
                    two = true;
                }
                waitTimer += 2.0f * Time.deltaTime;
            }
            if (!(transform.localRotation.x < BackStartX) && two) {
                var newX = transform.localRotation.x - speed * Time.deltaTime / 100.0f;
                var rotation = transform.localRotation;
                rotation.x = newX;
                transform.localRotation = rotation;
            }
            if (!(transform.localRotation.x > BackEndX)) {
                if (!(waitTimer <= waittime)) {
                    waitTimer = 0;
                    one = true;
                    two = false;
                }
                waitTimer += 2.0f * Time.deltaTime;
            }
        }
    }

    public void OnCollisionEnter (UnityEngine.Collision collision)
    {
        // The check is on stopsCar first and the car second, so without a car nothing changes in
        // either phase.
        if (stopsCar) {
            if (car) {
                car.motorSpeed = 0;
            }
        } else {
            if (car) {
                car.motorSpeed = startMotorSpeed;
            }
        }
    }

}

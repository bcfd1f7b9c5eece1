/*
 * Checkpoint that stores its position in Blackbox for respawning, makes EndofControl show its
 * label, and pins the chosen car's x position. At start it finds the car instance for
 * Blackbox.getChosenCarIndex and remembers that car's x. On the first trigger entry at which the
 * car has drifted off that x, the car is moved back and its lockx flag is set. Only one car slot
 * is filled, and the ones flag limits the pinning to a single time.
 */
using System;

[Serializable]
public class CheckpointCarLock : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        endOfControl = (EndofControl)UnityEngine.Object.FindObjectOfType(typeof(EndofControl));
        // Cars are looked up by instance name for indexes 1 to 4; any other index leaves the car
        // fields as they were.
        if (Blackbox.getChosenCarIndex() == 1)
        {
            car1 = ((Car)UnityEngine.GameObject.Find("main_car_1(Clone)").GetComponent(typeof(Car)));
        }
        if (Blackbox.getChosenCarIndex() == 2)
        {
            car2 = ((Car)UnityEngine.GameObject.Find("main_car_2(Clone)").GetComponent(typeof(Car)));
        }
        if (Blackbox.getChosenCarIndex() == 3)
        {
            car3 = ((Car)UnityEngine.GameObject.Find("main_car_3(Clone)").GetComponent(typeof(Car)));
        }
        if (Blackbox.getChosenCarIndex() == 4)
        {
            car4 = ((Car)UnityEngine.GameObject.Find("main_car_4(Clone)").GetComponent(typeof(Car)));
        }
        // The x recorded here is the value the car is later pinned back to.
        if ((bool)car1)
        {
            pinnedX1 = car1.transform.position.x;
        }
        if ((bool)car2)
        {
            pinnedX2 = car2.transform.position.x;
        }
        if ((bool)car3)
        {
            pinnedX3 = car3.transform.position.x;
        }
        if ((bool)car4)
        {
            pinnedX4 = car4.transform.position.x;
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.layer == 8)
        {
            if ((bool)endOfControl)
            {
                // Every pass by a layer 8 collider resets the label countdown to 15 and clears the
                // start-pole flag.
                endOfControl.displayCheckpointLabelTimeLeft = 15;
                endOfControl.lastTriggeredCheckpointWasAtStartPole = false;
            }
            // x and y always take this checkpoint's values, but z only grows; for example, a
            // stored z of 120 stays when this checkpoint is at z 100.
            Blackbox.uni_check_x = transform.position.x;
            Blackbox.uni_check_y = transform.position.y;
            if (!(Blackbox.uni_check_z >= transform.position.z))
            {
                Blackbox.uni_check_z = transform.position.z;
            }
            Blackbox.gameplayAlreadyTriggeredACheckpoint = 1;
        }
        // The pinning below runs for any collider that enters, not only for layer 8.
        if ((bool)car1)
        {
            // The exact comparison means any drift at all from the recorded x triggers the snap
            // back.
            if (car1.transform.position.x != pinnedX1 && ones)
            {
                ones = false;
                if ((bool)car1)
                {
                    UnityEngine.Vector3 position = car1.transform.position;
                    position.x = pinnedX1;
                    car1.transform.position = position;
                    car1.lockx = true;
                }
            }
        }
        if ((bool)car2)
        {
            if (car2.transform.position.x != pinnedX2 && ones)
            {
                ones = false;
                if ((bool)car2)
                {
                    UnityEngine.Vector3 position = car2.transform.position;
                    position.x = pinnedX2;
                    car2.transform.position = position;
                    car2.lockx = true;
                }
            }
        }
        if ((bool)car3)
        {
            if (car3.transform.position.x != pinnedX3 && ones)
            {
                ones = false;
                UnityEngine.Vector3 position = car3.transform.position;
                position.x = pinnedX3;
                car3.transform.position = position;
                car3.lockx = true;
            }
        }
        if ((bool)car4)
        {
            if (car4.transform.position.x != pinnedX4 && ones)
            {
                ones = false;
                UnityEngine.Vector3 position = car4.transform.position;
                position.x = pinnedX4;
                car4.transform.position = position;
                car4.lockx = true;
            }
        }
    }

    public Car car1;

    public Car car2;

    public Car car3;

    public Car car4;

    private float pinnedX1;

    private float pinnedX2;

    private float pinnedX3;

    private float pinnedX4;

    /// <summary>
    /// Shared by all four car checks, so only the first pinning ever happens.
    /// </summary>
    private bool ones = true;

    private EndofControl endOfControl;
}

/*
 * A button that lifts another object, `brigerot`, along its local y. Entering the trigger lowers
 * the button to PressedY, removes the marker and starts raising. Update lifts the object by 20
 * units per second until y reaches RaiseLimit. Leaving restores ReleasedY and lowers the object by
 * 3 units per second until y falls to LowerLimit. With the default limits 903 and 973, the 70-unit
 * climb takes 3.5 seconds and the descent about 23 seconds.
 */
using UnityEngine;

[System.Serializable]
public class Button1 : MonoBehaviour
{
    public GameObject button;
    public GameObject brigerot;
    private bool one;
    private bool two;

    public float PressedY;
    public float ReleasedY;
    public int RaiseLimit;
    public int LowerLimit;
    public float x;
    public float y;
    public float z;
    private GameObject shownObject;
    public GameObject show;
    public UnityEngine.Vector3 pos;

    public Button1 ()
    {
        PressedY = -1.981079f;
        ReleasedY = -0.204834f;
        // The limits are ints compared against float positions, so the stop points are whole
        // units.
        RaiseLimit = 973;
        LowerLimit = 903;
    }

    public void Start ()
    {
        pos = new UnityEngine.Vector3(transform.position.x + x,transform.position.y + y,transform.position.z + z);
        shownObject = (GameObject)Object.Instantiate(show, pos, transform.rotation);
    }

    /// <summary>
    /// There is no layer test, so any collider presses the button.
    /// </summary>
    public void OnTriggerEnter (UnityEngine.Collider other)
    {
        var newY = PressedY;
        var position = button.transform.localPosition;
        position.y = newY;
        button.transform.localPosition = position;
        // one and two are never both set, so pressing cancels lowering at once and releasing
        // cancels raising.
        one = true;
        Object.Destroy(shownObject);
        two = false;
    }

    public void OnTriggerExit (UnityEngine.Collider other)
    {
        var newY = ReleasedY;
        var position = button.transform.localPosition;
        position.y = newY;
        button.transform.localPosition = position;
        one = false;
        two = true;
    }

    public void Update ()
    {
        if (one) {
            var newY = brigerot.transform.localPosition.y + 20 * Time.deltaTime;
            var position = brigerot.transform.localPosition;
            position.y = newY;
            brigerot.transform.localPosition = position;
            // The stop comes after the move, so the object can overshoot RaiseLimit by up to one
            // frame's step of 20 × deltaTime.
            if (!(brigerot.transform.localPosition.y < RaiseLimit)) {
                one = false;
            }
        }
        if (two) {
            var newY = brigerot.transform.localPosition.y - 3.0f * Time.deltaTime;
            var position = brigerot.transform.localPosition;
            position.y = newY;
            brigerot.transform.localPosition = position;
            // On the way down the overshoot is at most 3 × deltaTime below LowerLimit.
            if (!(brigerot.transform.localPosition.y > LowerLimit)) {
                two = false;
            }
        }
    }

}

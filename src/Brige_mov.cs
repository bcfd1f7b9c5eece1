/*
 * Slides the object back and forth along its local x axis at 1.5 units per second, switching
 * direction between two flag states at inspector-set limits.
 */
using UnityEngine;

[System.Serializable]
public class Brige_mov : MonoBehaviour
{
    private bool one;
    private bool two;

    public float ForwardStartX;
    public float ForwardEndX;
    public float BackStartX;
    public float BackEndX;

    public Brige_mov ()
    {
        one = true;
    }

    public void Update ()
    {
        // Moves forward while x is at most ForwardStartX; reaching ForwardEndX switches to the
        // backward phase.
        if (!(transform.localPosition.x > ForwardStartX) && one) {
            var newX = transform.localPosition.x + Time.deltaTime * 1.5f;
            var position = transform.localPosition;
            position.x = newX;
            transform.localPosition = position;
            if (!(transform.localPosition.x < ForwardEndX)) {
                one = false;
                two = true;
            }
        }
        // This check runs in the same frame as the switch, so a backward step can follow at once;
        // the phase stops at BackEndX.
        if (!(transform.localPosition.x < BackStartX) && two) {
            var newX = transform.localPosition.x - Time.deltaTime * 1.5f;
            var position = transform.localPosition;
            position.x = newX;
            transform.localPosition = position;
            if (!(transform.localPosition.x > BackEndX)) {
                one = true;
                two = false;
            }
        }
    }

}

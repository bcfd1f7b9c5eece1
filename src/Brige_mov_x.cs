/*
 * Moves the object along local x at speed units per second and pauses at each end before
 * reversing. The audio volume follows the shared master volume every frame. The pause timer wai
 * grows by twice the frame time, so a waittime of 2 gives about one second.
 */
using UnityEngine;

[System.Serializable]
public class Brige_mov_x : MonoBehaviour
{
    private bool one;
    private bool two;
    
    public float ForwardStartX;
    public float ForwardEndX;
    public float BackStartX;
    public float BackEndX;
    public float speed;
    private float wai;
    public float waittime;
    
    public Brige_mov_x ()
    {
        one = true;
        speed = 1.5f;
    }

    public void Update ()
    {
        audio.volume = Blackbox.gameSettingsMasterVolume;
        if (!(transform.localPosition.x > ForwardStartX) && one) {
            var newX = transform.localPosition.x + Time.deltaTime * speed;
            var position = transform.localPosition;
            position.x = newX;
            transform.localPosition = position;
        }
        // At or past ForwardEndX the pause counts up; once it exceeds waittime it resets and
        // switches to moving back.
        if (!(transform.localPosition.x < ForwardEndX)) {
            if (!(wai <= waittime)) {
                wai = 0;
                one = false;
                two = true;
            }
            wai += 2.0f * Time.deltaTime;
        }
        if (!(transform.localPosition.x < BackStartX) && two) {
            var newX = transform.localPosition.x - Time.deltaTime * speed;
            var position = transform.localPosition;
            position.x = newX;
            transform.localPosition = position;
        }
        // The same pause applies at BackEndX, and both ends share the one timer.
        if (!(transform.localPosition.x > BackEndX)) {
            if (!(wai <= waittime)) {
                wai = 0;
                one = true;
                two = false;
            }
            wai += 2.0f * Time.deltaTime;
        }
    }

}

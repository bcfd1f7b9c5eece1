/*
 * A pressure button for one bridge rotator that reacts only to colliders on layer 8. Start spawns
 * the `show` marker at the offset and raises the button to pos2. A layer-8 enter plays `sound`,
 * puts the rotator into phase two at speed 6, removes the marker and lowers the button to pos1. A
 * layer-8 exit returns the rotator to phase one at speed 1.8 and raises the button. There is no
 * guard flag, so every enter and exit repeats these changes.
 */
using UnityEngine;

[System.Serializable]
public class Button : MonoBehaviour
{
    public GameObject button;
    public Brige_rot_Y_Button brigerot;
    public float pos1;
    public float pos2;
    public float x;
    public float y;
    public float z;
    private GameObject shownObject;
    public GameObject show;
    public UnityEngine.Vector3 pos;
    public AudioClip sound;
    public AudioClip sound1;
    public bool soundones;
    public bool soundones1;
    public Button ()
    {
    }

    public void Start ()
    {
        pos = new UnityEngine.Vector3(transform.position.x + x,transform.position.y + y,transform.position.z + z);
        shownObject = (GameObject)Object.Instantiate(show, pos, transform.rotation);
        var newY = pos2;
        var position = button.transform.localPosition;
        position.y = newY;
        button.transform.localPosition = position;
    }

    public void Update ()
    {
        // The volume is copied every frame, so changes to the master volume take effect at once.
        audio.volume = Blackbox.gameSettingsMasterVolume;
    }

    public void OnTriggerEnter (UnityEngine.Collider other)
    {
        // Colliders on any other layer neither press the button nor move the bridge.
        if (other.gameObject.layer == 8) {
            audio.PlayOneShot(this.sound);
            if (brigerot) {
                brigerot.one = false;
                brigerot.two = true;
                brigerot.speed = 6;
                // The marker goes only when a rotator is assigned. Without one, it stays.
                Object.Destroy(shownObject);
            }
            var newY = pos1;
            var position = button.transform.localPosition;
            position.y = newY;
            button.transform.localPosition = position;
        }
    }

    public void OnTriggerExit (UnityEngine.Collider other)
    {
        if (other.gameObject.layer == 8) {
            if (brigerot) {
                brigerot.one = true;
                brigerot.two = false;
                // The return speed of 1.8 is slower than the 6 used for phase two.
                brigerot.speed = 1.8f;
            }
            var newY = pos2;
            var position = button.transform.localPosition;
            position.y = newY;
            button.transform.localPosition = position;
        }
    }

}

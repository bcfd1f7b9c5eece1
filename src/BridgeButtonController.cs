/*
 * A floor pad that drives two bridge rotators together. Start spawns the `show` marker at the (x,
 * y, z) offset and puts the button at its raised height pos2. Entering the trigger switches both
 * rotators to phase two at speed 6, plays both clips and removes the marker. Leaving switches them
 * back to phase one at speed 4. The ones/twos flags let each of these blocks run only once per
 * enter/exit pair. The button's height follows every enter and exit either way.
 */
using UnityEngine;

[System.Serializable]
public class BridgeButtonController : MonoBehaviour
{
    public GameObject button;
    public Brige_rot_Y_Button brigerot;
    public Brige_rot_Y_Button1 brigerot1;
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
    private bool ones;
    private bool twos;
    
    /// <summary>
    /// Both flags start true, so whichever of enter or exit fires first runs its block.
    /// </summary>
    public BridgeButtonController ()
    {
        ones = true;
        twos = true;
    }

    public void Start ()
    {
        // The marker's spot is this object's world position shifted by the inspector offsets, for
        // example (10, 0, 5) plus (0, 2, 0) gives (10, 2, 5).
        pos = new UnityEngine.Vector3(transform.position.x + x,transform.position.y + y,transform.position.z + z);
        shownObject = (GameObject)Object.Instantiate(show, pos, transform.rotation);
        var newY = pos2;
        var position = button.transform.localPosition;
        position.y = newY;
        button.transform.localPosition = position;
        // The master volume is read once here, so later changes to it do not reach this audio
        // source.
        audio.volume = Blackbox.gameSettingsMasterVolume;
    }

    public void OnTriggerEnter (UnityEngine.Collider other)
    {
        if (!this.enabled) return;
        // Clearing ones makes a second enter with no exit in between skip the rotator changes. The
        // button height below still updates.
        if (brigerot && ones) {
            ones = false;
            twos = true;
            audio.PlayOneShot(this.sound);
            audio.PlayOneShot(sound1);
            brigerot.one = false;
            brigerot.two = true;
            brigerot1.one = false;
            brigerot1.two = true;
            brigerot.speed = 6;
            brigerot1.speed = 6;
            Object.Destroy(shownObject);
        }
        // This happens for any collider, since there is no layer test, and whether or not the
        // block above ran.
        var newY = pos1;
        var position = button.transform.localPosition;
        position.y = newY;
        button.transform.localPosition = position;
    }

    public void OnTriggerExit (UnityEngine.Collider other)
    {
        if (!this.enabled) return;
        // twos is set only by a prior enter or by the constructor, so the first exit can also run
        // this block.
        if (brigerot && twos) {
            ones = true;
            twos = false;
            audio.PlayOneShot(this.sound);
            audio.PlayOneShot(sound1);
            brigerot.one = true;
            brigerot.two = false;
            brigerot1.one = true;
            brigerot1.two = false;
            brigerot.speed = 4;
            brigerot1.speed = 4;
        }
        var newY = pos2;
        var position = button.transform.localPosition;
        position.y = newY;
        button.transform.localPosition = position;
    }

}

/*
 * Once one becomes true, plays the bridge animation and sound a single time; setting two blocks
 * any repeat.
 */
using UnityEngine;

[System.Serializable]
public class Brige_rot_Down : MonoBehaviour
{
    public bool one;
    public bool two;

    public Brige_rot_Down ()
    {
    }
    
    public void Update ()
    {
        if (one && !two) {
            animation.Play("Level5_BrigeAnimation1");
            audio.Play();
            two = true;
        }
    }

}

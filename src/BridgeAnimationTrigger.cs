/*
 * Plays the bridge animation on the first collision only; the flag blocks replays on later
 * contacts.
 */
using UnityEngine;

[System.Serializable]
public class BridgeAnimationTrigger : MonoBehaviour
{
    private bool one;
    
    public BridgeAnimationTrigger ()
    {
    }

    public void OnCollisionEnter (UnityEngine.Collision collision)
    {
        if (!one) {
            one = true;
            animation.Play("Level7_BrigeAnimation5");
        }
    }

}

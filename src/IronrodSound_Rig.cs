/*
 * Plays a collision sound and resets a rigid body when retry is pressed. While retry reads as
 * pressed and a checkpoint has been triggered, each frame puts the body to sleep and sets its
 * rotation to eulerAngleVelocity. Any collision wakes the body, and a collision on layer 8 also
 * plays the sound at master volume.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class IronrodSound_Rig : MonoBehaviour
{
    public Car car;

    public Vector3 eulerAngleVelocity;

    private EndofControl endOfControl;

    public IronrodSound_Rig()
    {
        // Used as Euler angles in degrees through Quaternion.Euler.
        this.eulerAngleVelocity = new Vector3(334.0052f, 0f, 0f);
    }

    public virtual void Start()
    {
        this.endOfControl = UnityEngine.Object.FindObjectOfType(typeof(EndofControl)) as EndofControl;
    }

    public virtual void Update()
    {
        // With retry pressed but no checkpoint triggered, the body is left as it is.
        if (this.endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint == 0)
        {
            return;
        }
        if (this.endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint != 0)
        {
            this.rigidbody.Sleep();
            this.transform.rotation = Quaternion.Euler(this.eulerAngleVelocity);
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        this.rigidbody.WakeUp();
        if (collision.gameObject.layer == 8)
        {
            this.audio.volume = Blackbox.gameSettingsMasterVolume;
            StartCoroutine(this.playsound());
        }
    }

    public virtual IEnumerator playsound()
    {
        this.audio.Play();
        yield return new WaitForSeconds(0.5f);
    }

}

/*
 * Plays this object's sound when it hits anything on layer 8, at the master volume setting minus
 * 0.2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class IronrodSound : MonoBehaviour
{
    public Car car;

    public IronrodSound()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.layer == 8)
        {
            this.audio.volume = Blackbox.gameSettingsMasterVolume - 0.2f;
            StartCoroutine(this.playsound());
        }
    }

    public virtual IEnumerator playsound()
    {
        this.audio.Play();
        yield return new WaitForSeconds(0.5f);
    }

}

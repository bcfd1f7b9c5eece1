/*
 * Sets an engine sound's pitch and volume from the scene's Car on each physics step, and restarts
 * the clip on a timer. Pitch follows the car's motorSpeed plus the offset audioup. The trigger
 * callbacks lower audioup while another collider stays inside, and after exit it climbs back
 * toward 30 on each step. FixedUpdate starts the timer coroutine on every step, so the clip
 * restarts about every two seconds of scaled time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EngineAudioController : MonoBehaviour
{
    public Car car;

    public float PlayTimer;

    public float audioup;

    public bool terrain;

    private bool terrainexit;


    public EngineAudioController()
    {
        this.terrain = true;
    }

    public virtual void Start()
    {
        if (!this.car)
        {
            this.car = UnityEngine.Object.FindObjectOfType(typeof(Car)) as Car;
        }
    }

    public virtual void FixedUpdate()
    {
        if (!(Time.timeScale > 0f))
        {
            return;
        }
        float speedAtUnitPitch = 100f;
        // Example: motorSpeed 150 and audioup 0 give 1 + 50/100 = 1.5. motorSpeed 0 and audioup
        // -10 give -0.1, which is clamped to 0.5.
        float target = Mathf.Clamp(1f + (this.car.motorSpeed + this.audioup - speedAtUnitPitch) / speedAtUnitPitch, 0.5f, 2f);
        this.audio.pitch = target;
        if (this.car.motorInput == 0 && this.audio.volume >= 0.5f)
        {
            this.audio.volume = this.audio.volume - 0.0001f;
        }
        // Readable input of 0.1 or less fades the volume by 0.05 per step, and input of 0.1 or
        // more snaps it to full. At exactly 0.1 both branches run and the later one wins. The
        // clamps below keep the volume between 0.5 and 1.
        if (this.car.mororInputReadable <= 0.1f)
        {
            this.audio.volume = this.audio.volume - 0.05f;
        }
        if (this.car.mororInputReadable >= 0.1f)
        {
            this.audio.volume = 1f;
        }
        if (this.audio.volume <= 0.5f)
        {
            this.audio.volume = 0.5f;
        }
        if (this.audio.volume >= 1f)
        {
            this.audio.volume = 1f;
        }
        if (this.terrainexit)
        {
            this.audioup += 1f;
        }
        // Ends the post-exit climb and holds audioup at 30.
        if (this.audioup >= 30f)
        {
            this.terrainexit = false;
            this.audioup = 30f;
        }

        StartCoroutine(this.playsound());
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (this.car.mororInputReadable >= 20f && this.car.mororInputReadable <= 50f)
        {
            this.audioup = -5f;
        }
        else
        {
            this.audioup = -10f;
        }
        this.terrainexit = false;
    }

    public virtual void OnTriggerExit(Collider other)
    {
        this.terrainexit = true;
    }

    public virtual IEnumerator playsound()
    {
        if (this.PlayTimer >= 4f)
        {
            this.audio.Play();
            this.PlayTimer = 0f;
            yield return new WaitForSeconds(1f);
        }
        this.PlayTimer += (2f * Time.deltaTime);
    }

}

/*
 * Drives the engine sound like EngineAudioController, but with a base speed of 90, volume limits
 * scaled from settings read in Awake, and a post-exit climb capped at 20. After this trigger's
 * contact ends, it follows the transform's x Euler angle through four quarter ranges. When it sees
 * them in order, it prints a message on the next step. Entering a trigger again stops that
 * tracking and clears the final flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EngineSound : MonoBehaviour
{
    public float PlayTimer;

    public float audioup;

    public bool terrain;

    private bool terrainexit;

    private bool terrainexit1;

    private bool half1;
	
	private bool half2;
	
	private bool half3;

    private bool half4;

    private float masterVolume;

    private Car car;

    public EngineSound()
    {
        this.terrain = true;
    }

    public virtual void Awake()
    {
        masterVolume = Blackbox.gameSettingsMasterVolume;
        // Music volume below 0.6 scales the result by 0.8. Example: master 0.8 and music 0.5 give
        // 0.8 * 1.15 * 0.8 = 0.736.
        masterVolume*=1.15f;
        if(Blackbox.gameSettingsMusicVolume>=0.6f){}else{
            masterVolume*=0.8f;
        }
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
        float speedAtUnitPitch = 90f;
        float target = Mathf.Clamp(1f + (this.car.motorSpeed + this.audioup - speedAtUnitPitch) / speedAtUnitPitch, 0.5f, 2f);
        this.audio.pitch = target;
        if (this.car.motorInput == 0 && this.audio.volume >= 0.5f)
        {
            this.audio.volume = this.audio.volume - 0.0001f;
        }
        // Any nonzero readable input snaps the volume to full before the clamps, and exactly zero
        // fades it.
        if (this.car.mororInputReadable == 0)
        {
            this.audio.volume = this.audio.volume - 0.05f;
        }
        if (this.car.mororInputReadable != 0)
        {
            this.audio.volume = 1f;
        }
        // Volume at or below masterVolume - 0.5 is raised to that value, and volume at or above
        // masterVolume - 0.4 is set to masterVolume - 0.3. With masterVolume 0.92 these values are
        // 0.42, 0.52 and 0.62.
        if (this.audio.volume <= masterVolume-0.5f)
        {
            this.audio.volume = masterVolume-0.5f;
        }
        if (this.audio.volume >= masterVolume-0.4f)
        {
            this.audio.volume = masterVolume-0.3f;
        }
        // half4 is set by the angle tracker and is consumed here on the following step.
        if (this.half4)
        {
            print("frontflip");
            this.half4 = false;
        }
        if (this.terrainexit)
        {
            this.audioup += 2f;
        }
        if (this.audioup >= 20f)
        {
            this.terrainexit = false;
            this.audioup = 20f;
        }
        if (this.terrainexit1)
        {
            // Each range needs the flag from the previous one, so angles above 270 count only
            // after 180 to 270, which counts only after 90 to 180, which counts only after 0 to
            // 90. Unity reports eulerAngles.x in the range 0 to 360.
            if (this.transform.eulerAngles.x >= 0f && this.transform.eulerAngles.x < 90f)
            {
                this.half1 = true;
            }
            if (this.transform.eulerAngles.x >= 90f && this.half1 && this.transform.eulerAngles.x < 180f)
            {
                this.half2 = true;
                this.half3 = false;
                this.half1 = false;
            }
            if (this.transform.eulerAngles.x >= 180f && this.half2 && this.transform.eulerAngles.x < 270f)
            {
                this.half3 = true;
                this.half1 = false;
                this.half2 = false;
            }
            if (this.transform.eulerAngles.x > 270f && this.half3)
            {
                this.half4 = true;
                this.half2 = false;
                this.half1 = false;
                this.half3 = false;
            }
        }

        StartCoroutine(this.playsound());
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (!this.car)
        {
            this.car = UnityEngine.Object.FindObjectOfType(typeof(Car)) as Car;
        }
        if (this.car.mororInputReadable >= 20f && this.car.mororInputReadable <= 50f)
        {
            this.audioup = -5f;
        }
        else
        {
            this.audioup = -10f;
        }
        // Contact cancels the pitch climb, the rotation tracking and any pending flip flag.
        // Readable input from 20 to 50 lowers audioup to -5, and any other input lowers it to -10.
        this.terrainexit = false;
        this.terrainexit1 = false;
        this.half4 = false;
    }

    public virtual void OnTriggerExit(Collider other)
    {
        this.terrainexit = true;
        this.terrainexit1 = true;
    }

    public virtual IEnumerator playsound()
    {
        // PlayTimer grows by twice the step time, so reaching 4 takes about two seconds.
        if (this.PlayTimer >= 4f)
        {
            this.audio.Play();
            this.PlayTimer = 0f;
            yield return new WaitForSeconds(1f);
        }
        this.PlayTimer += (2f * Time.deltaTime);
    }

}

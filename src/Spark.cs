/*
 * Handles contact for the Car through this trigger. While another collider stays inside, it sets
 * the car's carRoofTouchesGround flag. It reports a chassis energy hit unless the other object is
 * on one of five excluded layers. It also spawns a smoke emitter on each callback while the car
 * moves faster than 1 along z and the blur setting is 0. Exit clears the flag and stops the newest
 * emitter.
 */
using UnityEngine;

[System.Serializable]
public class Spark : MonoBehaviour
{
    public ParticleEmitter smookk;

    public ParticleEmitter exp;

    public Car car;

    private float carSpeedZ;
	
	public AudioClip sfxImpactHardSurface;
	
	public AudioClip sfxImpactWater;

    private bool alreadyGivenPointsForSmashingThisObject;
	
	private EndofControl endOfControl;
	
	public bool shouldReduceEnergy;

    public Spark()
    {
		this.shouldReduceEnergy=true;
    }

    public virtual void Start()
    {
		this.audio.volume = Blackbox.gameSettingsMasterVolume;
		this.endOfControl=FindObjectOfType(typeof(EndofControl)) as EndofControl;
    }

    public virtual void Update()
    {
        // Only the absolute world-z velocity counts, so motion along x and y does not trigger
        // smoke.
        if (this.car)
            this.carSpeedZ = Mathf.Abs(this.car.rigidbody.velocity.z);
    }
	
	public void playsound(AudioClip targetClip)
    {
		this.audio.PlayOneShot(targetClip);
    }

    public virtual void OnTriggerStay(Collider other)
    {
		if(this.car){
        if ((other.gameObject.layer != 8) && (other.gameObject.layer != 20) && (other.gameObject.layer != 15)
            && (other.gameObject.layer != 10) && (other.gameObject.layer != 21)) {
            if (shouldReduceEnergy) car.onChassisEnergyReduceColliderHit(false);
        }

        this.car.carRoofTouchesGround = true;
        if (this.carSpeedZ > 1f)
        {
            if (Blackbox.uni_camera_Blur == 0)
            {
                // exp keeps only the newest instance, so exit stops that instance's emission
                // alone.
                this.exp = (ParticleEmitter)Instantiate(this.smookk, this.transform.position, this.transform.rotation);
            }
        }
			}
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (this.car)
            this.car.carRoofTouchesGround = false;
		if(this.exp){
			this.exp.emit = false;
		}
    }

}

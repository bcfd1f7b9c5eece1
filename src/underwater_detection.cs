/*
 * Handles the car's plunge into water. It turns on camera blur while a layer 8 collider stays
 * inside the trigger and clears the blur on exit. It also toggles the snow effect. The first layer
 * 8 entry starts playsound, which plays a splash whose volume follows the car's fastest velocity
 * axis, then waits one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class underwater_detection : MonoBehaviour
{
	public AudioClip win;
	float splashTimer=2.0f;
	private	bool inWater=false;
	/// <summary>
	/// Never reset, so the splash coroutine runs at most once for this component.
	/// </summary>
	private	bool firstEntryPending=true;
	object temp;
	public SnowVisibility snowEffect;
	
	private Car car;
	private Rigidbody carRigid;
	private float highestVelocity;
	
	public void Start ()
	{
		car = FindObjectOfType(typeof(Car)) as Car;
		if (car)
			carRigid = car.GetComponent(typeof(Rigidbody)) as Rigidbody;
		if (snowEffect)
			snowEffect.display = true;
		audio.volume = Blackbox.gameSettingsMasterVolume;
	}
	
	public void OnTriggerStay (Collider other)
	{
		if(other.gameObject.layer==8)
		{	Blackbox.setUniCameraBlur(1);
			if(snowEffect)
				snowEffect.display=false;
		}
		// Any collider staying inside marks inWater, which also suppresses later splashes.
		if(!inWater)
			inWater=true;
	}
	
	public void OnTriggerEnter (Collider other)
	{
		// The coroutine body up to its first yield runs inside StartCoroutine, before this method
		// returns.
		if(other.gameObject.layer==8&&firstEntryPending)
		{
		firstEntryPending=false;
		// The car's surface water effects are disabled only when no blur was active yet.
		if(Blackbox.getUniCameraBlur()==0&&car)
			car.setSurfaceFXWaterEnabled(false,false);
		Blackbox.setUniCameraBlur(1);
		StartCoroutine(playsound());
		if(snowEffect)
				snowEffect.display=true;
		}
		
	}
	
	public void OnTriggerExit (Collider other)
	{
		audio.Stop();
		if (other.gameObject.layer==8)
		{	inWater=false;
			Blackbox.setUniCameraBlur(0);
			if(snowEffect)
				snowEffect.display=true;
		}
	}
	
	public IEnumerator playsound ()
	{	
		// The splash needs the player not stuck and no prior inWater mark.
		if(!Blackbox.gamePlayPlayerIsStuck)
		{
			if(!inWater)
			{
				inWater=true;
				
				if (carRigid) {
					// The volume is the largest absolute velocity component divided by 300. For
					// example, 150 on Z gives 0.5.
					highestVelocity = Mathf.Max(Mathf.Abs(carRigid.velocity.z), Mathf.Max(Mathf.Abs(carRigid.velocity.x), Mathf.Abs(carRigid.velocity.y)));
					audio.volume = highestVelocity/300;
				}
				
				audio.PlayOneShot(win);
				splashTimer=0;
				yield return new WaitForSeconds(1);
			}
	    splashTimer+=2*Time.deltaTime;
		}
	}
}

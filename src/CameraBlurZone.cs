/*
 * Drives a camera blur zone. While a layer-8 collider stays in the trigger, it sets Blackbox's
 * camera blur to 1, hides snowEffect and plays the win clip. On exit it resets the blur to 0,
 * stops the audio and shows the snow again. The ones latch makes the clip play once per visit,
 * because only exit clears it.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// CameraBlurZone.
/// </summary>
/// <remarks>
/// Uses for blurred vision effects.
/// </remarks>
[System.Serializable]
public class CameraBlurZone : MonoBehaviour
{
	public AudioClip win;
	private float soundTimer  = 2f;
	private bool ones;
	private object temp;
	public SnowVisibility snowEffect;
	private Car car;
	private Rigidbody carRigid;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	/// <remarks>
	/// Set's current player car, then checks for null & if not set carRigid & display particles if pragicle effect isn't null. Finally sets volume.
	/// </remarks>
	public virtual void  Start (){
		car = FindObjectOfType(typeof(Car)) as Car;
		if(car){
			// carRigid stays null when no Car exists, and playsound then keeps the current volume.
			carRigid = (Rigidbody)car.GetComponent(typeof(Rigidbody));
		}		
		if(snowEffect) snowEffect.display = true;
		audio.volume = Blackbox.gameSettingsMasterVolume;
	}
	
	/// <summary>
	/// OnTriggerStay is called once per frame for every Collider other that is touching the trigger.
	/// </summary>
	/// <param name="other">
	/// The collider inside the trigger.
	/// </param>
	/// <remarks>
	/// Used for triggering blur when within range of effect.
	/// </remarks>
	public virtual void  OnTriggerStay (Collider other){
		if(other.gameObject.layer == 8){
			
			Blackbox.setUniCameraBlur(1);
			// Started on every frame the car stays inside, but only the first call after entering
			// gets past the latch.
			StartCoroutine(playsound());
			if(snowEffect) snowEffect.display = false;
		}
		
		if(!(ones))	ones = true;
	}
	
	/// <summary>
	/// OnTriggerExit is called when the Collider other has stopped touching the trigger.
	/// </summary>
	/// <param name="other">
	/// The collider leaving the trigger.
	/// </param>
	/// <remarks>
	/// Triggers off blur and stops sound clip, if not null.
	/// </remarks>
	public virtual void  OnTriggerExit (Collider other){
		if(other.gameObject.layer == 8){
			
			ones =false;
			Blackbox.setUniCameraBlur(0);
			audio.Stop();
			if(snowEffect) snowEffect.display = true;
		}
		
	}
	
	/// <summary>
	/// Plays the sound.
	/// </summary>
	/// <remarks>
	/// co-routine, plays sound with volume based on the car's speed.
	/// </remarks>
	/// <returns>
	/// IEnumerator.
	/// </returns>
	public virtual IEnumerator playsound()
	{
		// While Blackbox.gamePlayPlayerIsStuck is true, nothing plays and the latch is left
		// unchanged.
		if(!Blackbox.gamePlayPlayerIsStuck){
			if(!(ones))
			{
				ones = true;
				if(carRigid){
				// Volume is the largest absolute velocity component divided by 300: a velocity of
				// (10, -5, 150) gives 150/300 = 0.5.
				float highestVelocity = Mathf.Max(Mathf.Abs(carRigid.velocity.z), Mathf.Max(Mathf.Abs(carRigid.velocity.x), Mathf.Abs(carRigid.velocity.y)));
					
				audio.volume = highestVelocity/300;
				}
				audio.PlayOneShot(win);
				soundTimer = 0;
				yield return new WaitForSeconds(1);
				
			}
			
			soundTimer = soundTimer +2 * Time.deltaTime;
		}
	}
}

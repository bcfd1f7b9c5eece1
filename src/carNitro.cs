/*
 * Animates a nitro flame by scaling this transform, but only while Blackbox.Lockkey is nonzero.
 * The x and z axes pulse back and forth between about 0.5 and 0.7. The y axis is set to 1.5 while
 * the player boosts with a power booster value of at least 5, or while Blackbox.uni_powerExplosion
 * is at least 1; otherwise it shrinks back to 0. The playsound coroutine is started on every
 * boosting frame, yet it plays the clip once per boost, because the ones latch is cleared only
 * when boosting stops.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Car nitro.
/// </summary>
/// <remarks>
/// gameplay nitro explosion effect when using speed boosters.
/// </remarks>
[System.Serializable]
public class carNitro : MonoBehaviour
{
	public Car car;
	/// <summary>
	/// Direction flags: true while that axis grows toward 0.7, false while it shrinks toward 0.5.
	/// </summary>
	private bool xvalue  = true;
	private bool zvalue  = true;
	/// <summary>
	/// The step is applied once per frame and is not scaled by Time.deltaTime, so the pulse speed
	/// follows the frame rate.
	/// </summary>
	private float factor  = 0.1f;
	/// <summary>
	/// Starts above 2 so the first boost plays the sound at once. It is reset to 2.1 whenever
	/// boosting stops.
	/// </summary>
	private float soundTimer  = 2.1f;
	private bool ones;
	private bool booster  = true;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	/// <remarks>
	/// Find & sets current player car. 
	/// </remarks>
	public virtual void  Start (){
		// The flame begins flat (y = 0) with x and z at 0.4, below the pulse range, so the first
		// frames raise x and z by 0.1 until they reach 0.7.
		car = FindObjectOfType(typeof(Car)) as Car;
		float temp = 0;
		Vector3 scale = transform.localScale;
		scale.y =  temp;
		transform.localScale = scale;
		temp = 0.4f;
		scale = transform.localScale;
		scale.x =  temp;
		transform.localScale = scale;
		temp = 0.4f;
		scale = transform.localScale;
		scale.z =  temp;
		transform.localScale = scale;
		
		audio.volume = Blackbox.gameSettingsMasterVolume; 
	}
	/// <summary>
	/// Update this instance.
	/// </summary>
	/// <remarks>
	/// Pulses the x & z size between 0.5 and 0.7, and while the power booster value is at least 5 and boost is used, or a power explosion is active, plays the sound & raises the flame; otherwise shrinks it. 
	/// </remarks>
	public virtual void Update (){
		if(Blackbox.Lockkey != 0){
		float temp;
		Vector3 scale;
		if(transform.localScale.x <= 0.7f && xvalue){
			temp  = transform.localScale.x + factor;
			scale = transform.localScale;
			scale.x = temp;
			transform.localScale = scale;
			if(transform.localScale.x >= 0.7f){
				xvalue = false;
			}
		}		
		
		if(transform.localScale.x >= 0.5f && !xvalue){
			temp = transform.localScale.x - factor;
			scale = transform.localScale;
			scale.x = temp;
			transform.localScale = scale;
			if(transform.localScale.x <= 0.5f){
				xvalue = true;
			}
		}
		if(transform.localScale.z <= 0.7f && zvalue){
			temp = transform.localScale.z + factor;
			scale = transform.localScale;
			scale.z = temp;
			transform.localScale = scale;
			if(transform.localScale.z >= 0.7f){
				zvalue = false;
			}
		}				
        if(transform.localScale.z >= 0.5f && !zvalue){
			temp = transform.localScale.z - factor;
			scale = transform.localScale;
			scale.z = temp;
			transform.localScale = scale;
			if(transform.localScale.z <= 0.5f){
				zvalue = true;
			}
		}
		booster = true;
		
		
		if(Blackbox.gameplayCurrentPowerBoosterValue >= 5.0f && car.boostUseAttemptByPlayer && booster == true){
			StartCoroutine(playsound());
			temp = 1.5f;
			scale = transform.localScale;
			scale.y =  temp;
			transform.localScale = scale;
		}
		else if(Blackbox.uni_powerExplosion >= 1){
				StartCoroutine(playsound());
				temp = 1.5f;
				scale = transform.localScale;
				scale.y =  temp;
				transform.localScale = scale;
			}
				else{
					ones = false;
					soundTimer = 2.1f;
					if(transform.localScale.y != 0){
						// Shrinks 0.2 per frame. From 1.5 it goes 1.3, 1.1 and so on, and after
						// about eight frames the clamp below sets it to exactly 0.
						temp = transform.localScale.y -0.2f;
						scale = transform.localScale;
						scale.y =  temp;
						transform.localScale = scale;
					}
					if(transform.localScale.y <= 0){
						temp = 0;
						scale = transform.localScale;
						scale.y =  temp;
						transform.localScale = scale;
					}
				}}
	}
	
	/// <summary>
	/// Plays the sound.
	/// </summary>
	/// <remarks>
	/// Co-routine, plays the sound once when the timer has reached 2 and it has not played yet, then advances the timer.
	/// </remarks>
	public virtual IEnumerator playsound (){
		if(soundTimer >= 2 && !(ones)) {
			ones = true;
			audio.Play();
			soundTimer = 0;
			yield return new WaitForSeconds(1);
			
		}
		
		soundTimer = soundTimer +2 * Time.deltaTime;
	}
}

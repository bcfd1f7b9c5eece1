/*
 * A pickup that works only once. Start spawns the Power prefab at this position, under paren if
 * one is set. The first layer-8 collider to enter removes that instance and obj, spawns two
 * explosion prefabs and a ring, and plays the sound. It then takes one off car.gametimemintes,
 * zeroes car.medal and sets Blackbox.gameplay1minBonusCollected to 1. Update grows the ring until
 * it destroys it, and the one1 flag keeps the collection from running twice.
 */
using UnityEngine;

/// <summary>
/// Power booster handler.
/// </summary>
/// <remarks>
/// Used for power open booster pickups used during gameplay.
/// </remarks>
[System.Serializable]
public class PowerBoosterPickup : MonoBehaviour
{
	public AudioClip sound;
	public float soundVolume = 2;
	public GameObject Power;
	private GameObject powerbooster;
	private float ringGrowth;
	
	public GameObject explosion;
	public GameObject explosion1;
	public GameObject ring;
	public GameObject paren;
	private object exp;
	private object exp1;
	private GameObject expring;
	public EndofControl car;
	/// <summary>
	/// Cleared on the first collection, so later trigger entries do nothing, even when the same car
	/// comes back.
	/// </summary>
	private bool one1  = true;

	public Texture2D bonus;
	
	public GameObject obj;
	
	private float timer = 0.0f;
	
	/// <summary>
	/// Use this for initialization.
	/// </summary>
	/// <remarks>
	/// Creates the booster pickup object from prefab.
	/// </remarks>
	public virtual void  Start (){
		useGUILayout=false;
		
		// Falls back to the first EndofControl in the scene when none was assigned in the
		// inspector.
		if(!car)
			car = FindObjectOfType(typeof(EndofControl)) as EndofControl;
		
		useGUILayout=false;
		
		powerbooster = (GameObject)Instantiate(Power, transform.position, transform.rotation);
		if(paren)
			powerbooster.transform.parent = paren.transform;
	}
	
	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	/// <remarks>
	/// Expands the ring effect and destroys it once its 'Y' scale is greater than 80.
	/// </remarks>
	public virtual void  Update (){
		if(expring)
		{
			// The ring grows 300 units per second on each axis. At 60 fps that is 5 per frame, so
			// a ring starting at scale 1 passes 80 after about 16 frames, roughly a quarter of a
			// second.
			ringGrowth = 300*Time.deltaTime;
			
			Vector3 scale = expring.transform.localScale;
			scale.x = (expring.transform.localScale.x +  ringGrowth);
			expring.transform.localScale = scale;
			scale = expring.transform.localScale;
			scale.y = (expring.transform.localScale.y +  ringGrowth);
			expring.transform.localScale = scale;
			scale = expring.transform.localScale;
			scale.z = (expring.transform.localScale.z +  ringGrowth);
			expring.transform.localScale = scale;
			if (expring.transform.localScale.y > 80) {
				Destroy(expring);
			}
		}
	}

/// <summary>
/// OnTriggerEnter is called when the Collider other enters the trigger.
/// </summary>
/// <param name="col">
/// The collider that entered the trigger.
/// </param>
/// <remarks>
/// Check's to see if the power booster had been collected by car using 'layer'.
/// </remarks>
	public virtual void  OnTriggerEnter (Collider col)
	{
		
		// Only colliders on layer 8 count; every other collider is ignored.
		if(col.gameObject.layer == 8 && one1){
			
			if(obj){
			Destroy(obj);
			}
			Destroy(powerbooster);
			  
			exp =  (GameObject)Instantiate(this.explosion,transform.position,transform.rotation);
			exp1 =  (GameObject)Instantiate(this.explosion1,transform.position,transform.rotation);
			
			AudioSource.PlayClipAtPoint(this.sound, transform.position, Blackbox.gameSettingsMasterVolume);
			this.audio.volume = 1;
			this.audio.volume = Blackbox.gameSettingsMasterVolume;
			if(!car)
				car = FindObjectOfType(typeof(EndofControl)) as EndofControl;
			car.gametimemintes = car.gametimemintes - 1;
			car.medal = 0;
			
			Blackbox.gameplay1minBonusCollected = 1;
			
			expring =  (GameObject)Instantiate(ring,transform.position,transform.rotation);
			
			one1 = false;
		}
		
			
	}
}

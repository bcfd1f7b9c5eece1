/*
 * Acts as a booster that respawns. It spawns the Power prefab at start. When a layer-8 collider
 * enters while the booster is armed, it spawns an effect, removes that prefab, plays the sound and
 * adds powervalue to the shared booster value, capped at the maximum. Update then counts emitTimer
 * up, and once the timer passes 25 it spawns the prefab again and re-arms.
 */
using UnityEngine;


[System.Serializable]
public class Power_Booster : UnityEngine.MonoBehaviour
{
	public  AudioClip sound;
	public  object soundVolume;
	public  GameObject explosion;
	public  GameObject Power;
	public  GameObject paren;
	private GameObject powerbooster;
	private object exp;
	[HideInInspector]
	public  bool emite;
	private bool ontri;
	[HideInInspector]
	public float emitTimer;
	public  int powervalue;
	public Power_Booster()
	{
		this.powervalue = 40;
		this.ontri = true;
	}

	public void Start()
	{
		this.soundVolume = Blackbox.gameSettingsMasterVolume;
		this.powerbooster = ((GameObject) UnityEngine.Object.Instantiate(this.Power,this.transform.position,this.transform.rotation));
		this.audio.volume = Blackbox.gameSettingsMasterVolume;
		if (this.paren)
			this.powerbooster.transform.parent = this.paren.transform;
	}

	public void Update()
	{
		// emitTimer grows by two per second, so the respawn comes about 12.5 seconds after the
		// pickup (25 / 2).
		if (this.emite && !(this.emitTimer <= 25f))
		{
			this.powerbooster = ((GameObject) UnityEngine.Object.Instantiate(this.Power,this.transform.position,this.transform.rotation));
			this.emitTimer = 0;
			this.emite = false;
			this.ontri = true;
			if (this.paren)
				this.powerbooster.transform.parent = this.paren.transform;
		}
		if (this.emite)
			this.emitTimer += 2 * Time.deltaTime;
	}

	public void OnTriggerEnter( Collider col)
	{	
		if (col.gameObject.layer == 8 && this.ontri)
		{			
			this.emite = true;
			this.exp = ((GameObject) UnityEngine.Object.Instantiate(this.explosion,this.transform.position,this.transform.rotation));
			UnityEngine.Object.Destroy(this.powerbooster);
			this.ontri = false;
			
			// Example: with a current value of 70, powervalue 40 and a maximum of 100, Min(100,
			// 110) gives 100.
			Blackbox.gameplayCurrentPowerBoosterValue = Mathf.Min(Blackbox.maximumAmountOfNitroOneCanGet, Blackbox.gameplayCurrentPowerBoosterValue + powervalue);			

			AudioSource.PlayClipAtPoint(this.sound,this.transform.position,Blackbox.gameSettingsMasterVolume);
			this.audio.volume = Blackbox.gameSettingsMasterVolume;			
		}
	}
}

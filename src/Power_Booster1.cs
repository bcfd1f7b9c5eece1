/*
 * Acts as a booster that respawns on a timer that can be set. The Power prefab is spawned at
 * start, and again after each pickup once emitTimer passes reemittime. A layer-8 collider entering
 * while the booster is armed spawns an effect, removes the prefab and the optional obj, writes
 * power to the shared explosion value and plays this object's AudioSource.
 */
using UnityEngine;



[System.Serializable]
public class Power_Booster1 : UnityEngine.MonoBehaviour
{
	public  AudioClip sound;
	public  object soundVolume;
	public  GameObject explosion;
	public  GameObject Power;
	public  GameObject paren;
	public  GameObject expo;
	public  GameObject obj;
	public  Car carReference;
	private GameObject powerbooster;
	private object exp;
	private object exp1;
	[HideInInspector]
	public  bool emite;
	private bool ontri;
	[HideInInspector]
	public  float emitTimer;
	public  float power;
public  float reemittime;
	public Power_Booster1()
	{
		this.ontri = true;
		this.power = 10f;
		this.reemittime = 20f;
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
		// The timer rises by two per second, so the default reemittime of 20 gives a respawn about
		// 10 seconds after the pickup.
		if (this.emite && !(this.emitTimer <= this.reemittime))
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
			// Overwrites rather than adds, so the last booster picked up sets the shared value.
			Blackbox.uni_powerExplosion = this.power;
			this.ontri = false;
			if (this.obj)
				UnityEngine.Object.Destroy(this.obj);
			this.audio.Play();
			this.audio.volume = Blackbox.gameSettingsMasterVolume;
		}
	}
}

/*
 * Spawns the Power prefab here when the scene starts. The first time a collider on layer 8 enters
 * this trigger, it spawns two effect prefabs, removes the spawned prefab and the optional obj,
 * sets both shared dollar values to 100 and destroys its own object, playing the sound at that
 * spot.
 */
using UnityEngine;


[System.Serializable]
public class DollarPickupLarge : UnityEngine.MonoBehaviour
{
	public  AudioClip sound;
	public  float soundVolume;
	public  GameObject explosion;
	public  GameObject explosion1;
	public  GameObject Power;
	public  GameObject paren;
	public  GameObject obj;
	private GameObject powerbooster;
	private object exp;
	private bool emite;
	private bool ontri;
	private float emitTimer;
	private GameObject exp1;
	public DollarPickupLarge()
	{
		// Starts armed, so the first qualifying trigger is handled.
		this.ontri = true;
	}

	public void Start()
	{
		this.soundVolume = Blackbox.gameSettingsMasterVolume;
		this.powerbooster = ((GameObject) UnityEngine.Object.Instantiate(this.Power,this.transform.position,this.transform.rotation) as GameObject);
		this.audio.volume = Blackbox.gameSettingsMasterVolume;
		if (this.paren)
			this.powerbooster.transform.parent = this.paren.transform;
	}

	public void Update()
	{
		
	}

	public void OnTriggerEnter( Collider col)
	{
		if (col.gameObject.layer == 8 && this.ontri)
		{
			this.exp = ((GameObject) UnityEngine.Object.Instantiate(this.explosion,this.transform.position,this.transform.rotation) as GameObject);
			this.exp1 = ((GameObject) UnityEngine.Object.Instantiate(this.explosion1,this.transform.position,this.transform.rotation) as GameObject);
			UnityEngine.Object.Destroy(this.powerbooster);
			// Cleared at once because the destroy only takes effect at the end of the frame, so a
			// second enter in the same frame does nothing.
			this.ontri = false;
			Blackbox.gameplayDollar = 100;
			Blackbox.gameplayDollarDisplay = 100;
			if (this.obj)
				UnityEngine.Object.Destroy(this.obj);
			UnityEngine.Object.Destroy(this.gameObject);
			// The destroy is deferred, so transform and audio are still usable here; the clip
			// plays at twice the master volume.
			this.audio.volume = Blackbox.gameSettingsMasterVolume * 2f;			
			if (this.sound)
				AudioSource.PlayClipAtPoint(this.sound,this.transform.position,Blackbox.gameSettingsMasterVolume * 2f);

		}
	}
}

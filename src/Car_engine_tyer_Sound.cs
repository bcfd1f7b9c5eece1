/*
 * Plays an impact sound when this object's trigger touches something, choosing a water clip or a
 * hard-surface clip from what it hit, and spawns smoke on colliders that carry a
 * CollisionSoundEffect. OnTriggerEnter picks the clip and starts playsound. impactSoundPlayed
 * blocks repeats until an exit comes more than 0.05 seconds after the last entry.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Car_engine_tyer_Sound : MonoBehaviour
{
	public Car car;
	private bool impactSoundPlayed;
	private float timer = 0;
	private float soundTimer = 3;
	public GameObject smookk;
	public AudioClip sfxImpactHardSurface;
	public AudioClip sfxImpactWater;
	private float triggerEnterTime;

	public virtual void Start()  {
		timer = 0;
		audio.volume = Blackbox.gameSettingsMasterVolume;
	}

	public virtual void OnTriggerEnter( Collider other  )  {
		triggerEnterTime = Time.time;
		// Each lookup gives null when the other object lacks that component, so the checks below
		// test which kinds of surface were hit.
		var collisionSoundEffect = other.gameObject.GetComponent(typeof(CollisionSoundEffect)) as CollisionSoundEffect;
		var floatableWater = other.gameObject.GetComponent(typeof(FloatableWater)) as FloatableWater;
		var props = other.gameObject.GetComponent(typeof(WaterSpume)) as WaterSpume;
		if (collisionSoundEffect)
			Instantiate(smookk,transform.position, transform.rotation);
		AudioClip targetClip = this.sfxImpactHardSurface;
		// Either water component selects the water clip. The WaterSpume component is removed from
		// the other object, so later entries on that object no longer find it.
		if (floatableWater || props) 
		{
			targetClip = this.sfxImpactWater;
			Destroy(props);
		}
		// Setting soundTimer to 3 meets the playsound threshold, so an allowed impact plays
		// without delay.
		soundTimer = 3;
		// Layer 4 colliders also count as water, even without either water component.
		if (other.gameObject.layer == 4)
			targetClip = this.sfxImpactWater;
		// No sound starts while Blackbox.uni_camera_Blur is nonzero or while a clip is still
		// playing.
		if (Blackbox.uni_camera_Blur == 0 && !(audio.isPlaying))
			StartCoroutine_Auto(playsound(targetClip));
	}

	public virtual void OnTriggerExit( Collider other  )  {
		timer = Time.time - triggerEnterTime;
		// Only a contact lasting more than 0.05 seconds re-arms the impact sound; a shorter touch
		// keeps it blocked.
		if (timer > 0.05f)
		{
			impactSoundPlayed = false;
			timer = 0;
		}
	}

	/// <summary>
	/// targetClip is passed as object and cast to AudioClip before use.
	/// </summary>
	public virtual IEnumerator playsound( object targetClip )  {
		if (!(impactSoundPlayed))
		{
			while (true)
			{
			
				if (soundTimer >= 3)
				{
					impactSoundPlayed = true;
					// The flag and timer change even when the component or audio source is
					// disabled, so that impact is used up silently.
					if (this.enabled && audio && audio.enabled)
					{
						audio.clip = (AudioClip) targetClip;
						audio.Play();
					}
					soundTimer = 0;
					yield return new WaitForSeconds(1);
				}
				soundTimer += 2 * Time.deltaTime;
			
				break;
			}
		}
	}

	public virtual void Main()
	{
	}
}

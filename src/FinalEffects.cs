/*
 * Once Blackbox.FinalEffects turns non-zero, this plays the attached AudioSource at master volume
 * and spawns obj a single time. The start flag blocks repeats until repeated calls to startagain
 * push timer past 8 and set start again.
 */
using UnityEngine;

[System.Serializable]
public class FinalEffects : MonoBehaviour
{
	public GameObject obj;
	private object spawned;
	public bool start = true;
	public bool start1 = true;
	public float timer;

	public virtual void  Update ()
	{
				if (Blackbox.FinalEffects != 0 && start)
				{
						GetComponent<AudioSource>().volume = Blackbox.gameSettingsMasterVolume;
						GetComponent<AudioSource>().Play();
						spawned = Instantiate(obj, transform.position, transform.rotation);
						start = false;
						start1 = false;
				}
	}

	public virtual void  startagain ()
	{
				timer = timer + (2 * Time.deltaTime);
				if (!(timer <= 8))
				{
						timer = (0);
						start = true;
				}
		}
	
	public virtual void  Main (){}
}

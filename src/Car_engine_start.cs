/*
 * Plays an engine-start sound while a collider stays in this trigger and the car's motor input is
 * in the narrow 0.1 to 0.2 band. Leaving the band resets the flag and timer so the next entry into
 * the band plays at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Car_engine_start : MonoBehaviour
{
	public Car car;
	private bool temp1 = true;
	private bool ones = true;
	private float soundTimer = 3;

	public virtual void Update()  {
	}

	public virtual void OnTriggerStay( Collider other  )  {
		// Outside the band soundTimer is set to 3.1, above the threshold of 3, so the first
		// coroutine after re-entering the band plays immediately.
		if (car.mororInputReadable >= 0.1f && car.mororInputReadable <= 0.2f)
		{
			temp1 = false;
			StartCoroutine_Auto(playsound());
		} else
		{
			soundTimer = 3.1f;
			temp1 = true;
		}
	}

	public virtual IEnumerator playsound()  {
		// The volume is set half a unit below the master volume on every call.
		audio.volume = Blackbox.gameSettingsMasterVolume - 0.5f;
		if (!(temp1))
		{
			while (true)
			{
			
				// At about 2 units per second, holding the input in the band replays the sound
				// roughly every 1.5 seconds.
				if (soundTimer >= 3)
				{
					temp1 = true;
					if (audio.enabled)
						audio.Play();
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

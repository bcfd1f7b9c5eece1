/*
 * While the car's forward (z) velocity is above 108, each frame's coroutine adds to playTimer and,
 * once it reaches 7.8, sets the audio volume from the master setting and restarts the count.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Applause : MonoBehaviour
{
	public Car car;
	public float soundVolume = 2;
	public float playTimer = 3.9f;

	public virtual void Update()  {
		StartCoroutine_Auto(playsound());
	}

	public virtual IEnumerator playsound()  {
		if (car.rigidbody.velocity.z > 108)
		{
			while (true)
			{
			
				// playTimer starts at 3.9 and gains about 2 per second, so the first reset comes
				// roughly 1.95 seconds into sustained high speed.
				if (playTimer >= 7.8f)
				{
					audio.volume = Blackbox.gameSettingsMasterVolume;
					playTimer = 0;
					yield return new WaitForSeconds(0.5f);
				}
				playTimer += 2 * Time.deltaTime;
			
				break;
			}
		}
	}

	public virtual void Main()
	{
	}
}

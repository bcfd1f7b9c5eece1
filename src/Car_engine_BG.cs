/*
 * Replays this object's audio on a timer, with each frame's coroutine adding to the shared
 * soundTimer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Car_engine_BG : MonoBehaviour
{
	public float soundTimer;
	public float audioup = 14;

	public Car_engine_BG() {
		audioup = 14;
	}

	public virtual void Update()  {
		StartCoroutine_Auto(sound());
	}

	public virtual IEnumerator sound()  {
		// soundTimer gains about 2 per second, so starting from 0 it reaches 14 after roughly 7
		// seconds, plays and restarts.
		if (soundTimer >= 14)
		{
			audio.Play();
			soundTimer = 0;
			yield return new WaitForSeconds(1);
		}
		soundTimer += 2 * Time.deltaTime;
	}

	public virtual void Main()
	{
	}
}

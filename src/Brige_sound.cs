/*
 * Holds a bridge sound clip, volume and car reference; entering its trigger only clears a private
 * flag.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Brige_sound : MonoBehaviour
{
	public AudioClip sound;
	public float soundVolume;
	public Car car;
	private bool ones = false;

	public Brige_sound() {
		soundVolume = 5f;
	}

	public virtual void OnTriggerEnter( Collider other  )  {
		ones = false;
	}

	public virtual void Main()
	{
	}
}

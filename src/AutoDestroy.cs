/*
 * Counts time down each frame and destroys this object once it drops below zero.
 */
using System;
using UnityEngine;

[Serializable]
public class AutoDestroy : MonoBehaviour
{
	public float time;

	public void Update()
	{
		time -= Time.deltaTime;
		if (!(time >= 0f))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}

/*
 * Strips the WaterSpume component from any collider entering this trigger, while the entering
 * object itself survives.
 */
using System;
using UnityEngine;

[Serializable]
public class watercolliderdel : MonoBehaviour
{
	public void OnTriggerEnter(Collider other)
	{
		WaterSpume spume = other.gameObject.GetComponent<WaterSpume>();
		if (spume)
		{
			UnityEngine.Object.Destroy(spume);
		}
	}
}

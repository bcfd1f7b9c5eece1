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
		WaterSpume component = other.gameObject.GetComponent<WaterSpume>() as WaterSpume;
		if (component)
		{
			UnityEngine.Object.Destroy(component);
		}
	}
}

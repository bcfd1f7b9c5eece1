/*
 * At start, destroys this object unless the chosen wheels index is 1.
 */
using System;

[Serializable]
public class DestoryMe : UnityEngine.MonoBehaviour
{
	public virtual void  Start()
	{
		if (Blackbox.chosenWheelsIndex != 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}

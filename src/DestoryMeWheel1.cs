/*
 * At start, destroys this object unless the chosen wheels index is 2.
 */
using System;

[Serializable]
public class DestoryMeWheel1 : UnityEngine.MonoBehaviour
{
	public virtual void  Start()
	{
		if (Blackbox.chosenWheelsIndex != 2)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}

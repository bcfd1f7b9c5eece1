/*
 * In Awake, changes a wheels index of 0 to 4, then destroys this object unless the index is 3.
 */
using System;

[Serializable]
public class DestoryMeWheel2 : UnityEngine.MonoBehaviour
{
	public virtual void  Awake()
	{
		if (Blackbox.chosenWheelsIndex == 0)
		{
			Blackbox.chosenWheelsIndex = 4;
		}
		if (Blackbox.chosenWheelsIndex != 3)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}

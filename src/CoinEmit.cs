/*
 * On the first Update, spawns one prefab at this object's position and rotation, chosen by
 * Blackbox.playercoin: 1 spawns barel, 2 barel_D1 and 3 barel_D2. Any other value spawns nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinEmit : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject barel;
	private object powerbooster;
	private bool ones = true;
	public UnityEngine.GameObject barel_D1;
	public UnityEngine.GameObject barel_D2;
	public bool start = true;
	public virtual void  Update()
	{
		if (start)
		{
			if (Blackbox.playercoin == 1)
			{
				powerbooster = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(barel, transform.position, transform.rotation);
			}
			if (Blackbox.playercoin == 2)
			{
				powerbooster = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(barel_D1, transform.position, transform.rotation);
			}
			if (Blackbox.playercoin == 3)
			{
				powerbooster = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(barel_D2, transform.position, transform.rotation);
			}
			// Cleared after the first frame whatever playercoin held, so nothing spawns again
			// unless start is set back to true.
			start = false;
		}
	}
}

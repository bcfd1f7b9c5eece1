/*
 * Sets Blackbox.uni_powerExplosion to 0 on entry and on every stay step of a layer 8 collider, so
 * it remains 0 for as long as that collider is inside.
 */
using UnityEngine;

[System.Serializable]
public class RocketPowerReduse : MonoBehaviour
{
	public virtual void OnTriggerEnter( Collider other  )  {
		if (other.gameObject.layer == 8)
			Blackbox.uni_powerExplosion = 0;
	}

	public virtual void OnTriggerStay( Collider other  )  {
		if (other.gameObject.layer == 8)
			Blackbox.uni_powerExplosion = 0;
	}

	public virtual void Main()
	{
	}
}

/*
 * While enabled, tells Blackbox to set car motor speed mode 1 when a layer 8 object enters this
 * trigger, and 0 when any collider leaves it.
 */
using UnityEngine;

[System.Serializable]
public class Slowdown : MonoBehaviour
{
	private object carmotorspeed;
	private object carmaxmotorspeed;
	private bool ones = false;

	public Slowdown() {
		ones = true;
	}

	public virtual void Start()  {
	}

	public virtual void OnTriggerEnter( Collider other  )  {
		if (!enabled)
			return;
		// ones is set true in the constructor and not changed here, so the layer test decides.
		if (other.gameObject.layer == 8 && ones)
			Blackbox.setCarMotorSpeed1(1);
	}

	public virtual void OnTriggerExit( Collider other  )  {
		if (!enabled)
			return;
		// The exit call is made for any layer, not just layer 8.
		Blackbox.setCarMotorSpeed1(0);
	}

	public virtual void Main()
	{
	}
}

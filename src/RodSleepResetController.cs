/*
 * On every frame the retry button reads as pressed after a checkpoint, puts this Rigidbody to
 * sleep and clears the x part of its rotation.
 */
using UnityEngine;

[System.Serializable]
public class RodSleepResetController : MonoBehaviour
{
	private EndofControl endOfControl;

	public virtual void Start()  {
		endOfControl = (EndofControl) FindObjectOfType(typeof(EndofControl));
	}

	public virtual void Update()  {
		// Without a checkpoint, a retry leaves the body untouched.
		if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint == 0)
			return;
		if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint != 0)
		{
			rigidbody.Sleep();
			// Only the quaternion's x component is set to 0; y, z and w are copied from the
			// current rotation.
			rigidbody.rotation = new Quaternion(0, rigidbody.rotation.y, rigidbody.rotation.z, rigidbody.rotation.w);
		}
	}

	public virtual void Main()
	{
	}
}

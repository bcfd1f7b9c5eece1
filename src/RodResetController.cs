/*
 * Resets this Rigidbody's rotation to identity on every frame the EndofControl retry button reads
 * as pressed after a checkpoint has been triggered.
 */
using UnityEngine;

[System.Serializable]
public class RodResetController : MonoBehaviour
{
	private EndofControl endOfControl;

	public virtual void Start()  {
		endOfControl = (EndofControl) FindObjectOfType(typeof(EndofControl));
	}

	public virtual void Update()  {
		// Without a checkpoint, a retry leaves the rotation as it is.
		if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint == 0)
			return;
		if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint != 0)
		{
			rigidbody.rotation = Quaternion.identity;
		}
	}

	public virtual void Main()
	{
	}
}

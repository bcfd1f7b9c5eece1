/// <summary>
/// When enabled and a layer 8 collider enters, this marks the player stuck if a checkpoint already
/// triggered, otherwise flags a restart from the level's beginning.
/// </summary>
[System.Serializable]
public class CheckpointTrigger2 : UnityEngine.MonoBehaviour
{
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (!enabled)
		{
			return;
		}
		if (other.gameObject.layer == 8)
		{
			if (Blackbox.gameplayAlreadyTriggeredACheckpoint == 1)
			{
				Blackbox.setPlayerStuck(true, false);
			}
			else
			{
				Blackbox.gameplayTirggeredRestartLevelFromBeginning = 1;
			}
		}
	}

	public virtual void Main()
	{
	}
}

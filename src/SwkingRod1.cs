/*
 * Creates a rod in Start and replaces it on a retry from a checkpoint, or when the player is stuck
 * with no checkpoint reached. Both paths share one armed flag, which is re-armed on frames where
 * the retry button is up.
 */
using UnityEngine;

[System.Serializable]
public class SwkingRod1 : MonoBehaviour
{
	public GameObject Rod;
	/// <summary>
	/// Held as object, so it is cast back to a Unity Object for Destroy.
	/// </summary>
	public object @object;
	bool respawnArmed=true;
	float d;
	
	private	EndofControl endOfControl;
	
	public void Start ()
	{
		endOfControl = FindObjectOfType(typeof(EndofControl)) as EndofControl;
		// Unlike the other spawners, this one spawns unconditionally at Start.
		@object= Instantiate(Rod,transform.position,transform.rotation) as GameObject;
	}
	
	public void Update ()
	{
		// A retry before any checkpoint skips all work this frame.
		if(endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint == 0 ) {
			return ;
		}
		if(!endOfControl.isRetryButtonPressed())
			respawnArmed=true;
		// One respawn per retry press, and only once a checkpoint exists.
		if(endOfControl.isRetryButtonPressed()&&Blackbox.gameplayAlreadyTriggeredACheckpoint!=0&&respawnArmed)
		{
			respawnArmed=false;
			Destroy((@object as Object));
			@object= Instantiate(Rod,transform.position,transform.rotation) as GameObject;
		}
			// The stuck respawn applies only before any checkpoint. After a checkpoint, only retry
			// respawns the rod.
			if(Blackbox.gamePlayPlayerIsStuck && respawnArmed && Blackbox.gameplayAlreadyTriggeredACheckpoint==0 )
	    {
			respawnArmed=false;
			Destroy((@object as Object));
			@object= Instantiate(Rod,transform.position,transform.rotation) as GameObject;
		}
	}
}

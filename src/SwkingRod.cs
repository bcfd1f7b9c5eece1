/*
 * Spawns a rod as a child of this transform once create is true, and replaces it when the player
 * retries from a checkpoint or gets stuck. Two armed flags make each respawn edge-triggered. The
 * retry flag re-arms while the retry button is up, and the stuck flag re-arms while the player is
 * not stuck. When shouldDestroyWaterWhenPlayerTouchesIt is false, the rod's FloatableWater gets
 * the same setting and the respawn branches only consume their flags, so the first rod stays in
 * place.
 */
using UnityEngine;

[System.Serializable]
public class SwkingRod : MonoBehaviour
{
	/// <summary>
	/// Copied onto the spawned rod's FloatableWater. When false, respawns leave the existing rod in
	/// place.
	/// </summary>
	public bool shouldDestroyWaterWhenPlayerTouchesIt = true;
	public GameObject Rod;
	public float scaleZ=5.053642f;
	public bool enablescale;
	public GameObject @object;
	/// <summary>
	/// Armed while retry is up. It is cleared by a retry respawn and also by a stuck respawn.
	/// </summary>
	bool retryRespawnArmed=true;
	float d;
	public bool create;
	/// <summary>
	/// Makes the initial spawn happen once.
	/// </summary>
	bool firstRodPending=true;
	/// <summary>
	/// Ensures one respawn per stuck episode. It re-arms at the end of Update once the stuck flag
	/// clears.
	/// </summary>
	bool stuckRespawnArmed=true;
	
	private	EndofControl endOfControl;
	
	public void Start ()
	{
		endOfControl = FindObjectOfType(typeof(EndofControl)) as EndofControl;
		
	}
	
	public void Update ()
	{
		// Without EndofControl, nothing runs; this component does not look it up again. A retry
		// before any checkpoint also stops all spawning.
		if (!endOfControl || (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint == 0)) {
			return ;
		}
		
		if(create&&firstRodPending)
		{
			firstRodPending=false;
			@object= Instantiate(Rod,transform.position,transform.rotation) as GameObject;
			// The water flag is copied to the rod only on the first spawn.
			if (!shouldDestroyWaterWhenPlayerTouchesIt) {
				FloatableWater floatableWater = @object.GetComponent(typeof(FloatableWater)) as FloatableWater;
				if (floatableWater) {
					floatableWater.shouldDestroyWaterWhenPlayerTouchesIt = false;
				}
			}
			// The rod is parented to this transform, so it moves with the spawner.
			@object.transform.parent=transform;
			if(enablescale)
			{
				Vector3 scale = @object.transform.localScale;
				scale.z=scaleZ;
				@object.transform.localScale=scale;
			}
		}
		if(!endOfControl.isRetryButtonPressed())
			retryRespawnArmed=true;
		// A retry respawn needs a checkpoint, the armed flag and create all at once.
		if(endOfControl.isRetryButtonPressed()&&Blackbox.gameplayAlreadyTriggeredACheckpoint!=0&&retryRespawnArmed&&create)
		{
			retryRespawnArmed=false;
			// Both respawn paths replace the rod only when this flag is set. Otherwise they just
			// disarm.
			if(shouldDestroyWaterWhenPlayerTouchesIt) {
				Destroy(@object);
				@object= Instantiate(Rod,transform.position,transform.rotation) as GameObject;
				@object.transform.parent=transform;
				if(enablescale)
					@object.transform.localScale=new Vector3(@object.transform.localScale.x,@object.transform.localScale.y,scaleZ);
			}
		}
		// This respawn does not depend on a checkpoint, only on the stuck flag.
		if(Blackbox.gamePlayPlayerIsStuck && create && stuckRespawnArmed )
		{
			stuckRespawnArmed=false;
			// Disarming retry here keeps a retry press in the same episode from respawning a
			// second time.
			retryRespawnArmed=false;
			if(shouldDestroyWaterWhenPlayerTouchesIt) {
				Destroy(@object);
				@object= Instantiate(Rod,transform.position,transform.rotation) as GameObject;
				@object.transform.parent=transform;
				if(enablescale)
					@object.transform.localScale=new Vector3(@object.transform.localScale.x,@object.transform.localScale.y,scaleZ);
			}
		}
		// Placed after the stuck check, so the flag re-arms only on a frame where the player is no
		// longer stuck.
		if(!Blackbox.gamePlayPlayerIsStuck)
			stuckRespawnArmed=true;
	}
}

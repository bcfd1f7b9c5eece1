/*
 * Spawns a rod prefab at this transform and replaces it when the player retries from a checkpoint
 * or gets stuck. The component shares its state with EndofControl and with Blackbox's static
 * checkpoint and stuck flags. It reads them every Update. Spawning is disabled entirely when
 * onlyCreateOnMobileDevices is set and isRunningOnMobile is false.
 */
using UnityEngine;

[System.Serializable]
public class RodSpawner : MonoBehaviour
{
	public GameObject RodPrefab;
	public float scaleZ=5.053642f;
	public bool enablescale;
	public GameObject @object;
	/// <summary>
	/// Arms the retry respawn. It is cleared after a respawn and set again on any frame the retry
	/// button is up, so one press replaces the rod once.
	/// </summary>
	bool ones=true;
	float stuckTimer;
	public bool create;
	/// <summary>
	/// Cleared after the first spawn, so the initial rod is created on the first Update where
	/// create is true.
	/// </summary>
	bool twos=true;
	private	EndofControl endOfControl;
	public bool onlyCreateOnMobileDevices = false;
	private bool isRunningOnMobile = false;
	
	public void Start ()
	{
		if (!isRunningOnMobile && onlyCreateOnMobileDevices) {
			return ;
		}
		
		endOfControl = FindObjectOfType(typeof(EndofControl)) as EndofControl;
	}
	
	public void Update ()
	{
		// If the lookup in Start found nothing or was skipped, the lookup repeats every frame
		// until an EndofControl exists.
		if (!endOfControl) {
			endOfControl = FindObjectOfType(typeof(EndofControl)) as EndofControl;
		}
		
		// A retry before any checkpoint halts all spawning work for this frame.
		if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint == 0) {
			return ;
		}
		
		if (!isRunningOnMobile && onlyCreateOnMobileDevices) {
			return ;
		}
		
		if(create&&twos)
		{
			twos=false;
			@object= Instantiate(RodPrefab,transform.position,transform.rotation) as GameObject;
			// Only this first spawn gets the Z scale; respawns keep the prefab's own scale.
			if(enablescale)
			{
				Vector3 scale = @object.transform.localScale;
				scale.z=scaleZ;
				@object.transform.localScale=scale;
			}
		}
		if(!endOfControl.isRetryButtonPressed())
			ones=true;
		if(endOfControl.isRetryButtonPressed()&&Blackbox.gameplayAlreadyTriggeredACheckpoint!=0&&ones&&create)
		{
			ones=false;
			Destroy(@object);
			@object= Instantiate(RodPrefab,transform.position,transform.rotation) as GameObject;
		}
			if(Blackbox.gamePlayPlayerIsStuck)
	    {
		if(stuckTimer>2)
		{
			stuckTimer=0;
			ones=false;
			Destroy(@object);
			@object= Instantiate(RodPrefab,transform.position,transform.rotation) as GameObject;
		}
		// The timer grows by 5 per second, so it passes 2 after about 0.4 seconds of stuck frames.
		stuckTimer+=Time.deltaTime*10/2;
		}
	}
}

/*
 * Writes the surface the trigger touches into Blackbox.Terrain. It writes 1 for layer 16, and 0
 * for a concrate_slider or on leaving any collider, which also stops the audio.
 */
using UnityEngine;

[System.Serializable]
public class Terrainsound : MonoBehaviour
{
	public Car car;
	public bool temp;
	private	concrate_slider slider;
	
	public void Update ()
	{
		// The volume sits 0.8 below the master volume, so a master of 1 gives 0.2.
		audio.volume = Blackbox.gameSettingsMasterVolume - 0.8f;
	}
	
	public void OnTriggerStay (Collider other)
	{
		if(other.gameObject.layer==16)
				Blackbox.Terrain=1;
			else
			{
		slider = other.gameObject.GetComponent(typeof(concrate_slider)) as concrate_slider;
		if(slider)
		Blackbox.Terrain=0;
			}
	}
	
	public void OnTriggerExit (Collider other)
	{
		Blackbox.Terrain=0;
		audio.Stop();
	}
}

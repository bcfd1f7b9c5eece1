/*
 * Spawns a copy of Birge at this transform each time its timer passes spawnInterval. The timer
 * runs at twice real time, so an interval of 10 spawns every 5 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class BrigeEmitor : MonoBehaviour {
	
	public GameObject Birge;
	
	public float spawnInterval;
	private float caltime;
	
	public BrigeEmitor() {
	}

	public virtual void Update () {
	
	caltime += 2 * Time.deltaTime;
	if(caltime > spawnInterval)
	{
		Instantiate(Birge,transform.position,transform.rotation);
	
	caltime = 0;
		
		}
	}
}

/*
 * When a Boat enters this trigger, clears its ones1 flag, which stops Boat.FixedUpdate from
 * applying throttle.
 */
using System;
using UnityEngine;

[Serializable]
public class Boat_Stop : MonoBehaviour {

	private Boat hitBoat;
	
	public Boat_Stop() {
	}

	public virtual void OnTriggerEnter (Collider other) {
		hitBoat = other.gameObject.GetComponent(typeof(Boat)) as Boat;
		if(hitBoat!=null)
		{
			
			hitBoat.ones1 = false;
			print("yey");
		}
	}
}

/*
 * Moves its own object to layer 12 on wake. On any collision or trigger contact with a Boat, it
 * sets that boat's display1 flag and hides its prompt. Boat's collision handlers skip re-showing
 * the prompt while display1 is true.
 */
using System;
using UnityEngine;

[Serializable]
public class Boat_collider : MonoBehaviour {
public Boat boat;
private Boat hitBoat;

	public Boat_collider() {
	}
	
	public virtual void Awake () {
	
	gameObject.layer = 12;
		
	}
	
	public virtual void OnCollisionEnter (Collision collision) {
		
		hitBoat = collision.gameObject.GetComponent(typeof(Boat)) as Boat;
		if(hitBoat)
		{
		
		hitBoat.display1 = true;
		hitBoat.display = false;
		
		}
	}
	
	
	public virtual void OnTriggerEnter (Collider collision) {
		
		hitBoat = collision.gameObject.GetComponent(typeof(Boat)) as Boat;
		if(hitBoat)
		{
		
		hitBoat.display1 = true;
		hitBoat.display = false;
		
		}
	}
}

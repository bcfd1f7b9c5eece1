using System;
using UnityEngine;

[Serializable]
public class Boat_collider : MonoBehaviour {
public Boat boat;
private Boat endofcontrol;

	public Boat_collider() {
	}
	
	public virtual void Awake () {
	
	gameObject.layer = 12;
		
	}
	
	public virtual void OnCollisionEnter (Collision collision) {
		
		endofcontrol = collision.gameObject.GetComponent(typeof(Boat)) as Boat;
		if(endofcontrol)
		{
		
		endofcontrol.display1 = true;
		endofcontrol.display = false;
		
		}
	}
	
	
	public virtual void OnTriggerEnter (Collider collision) {
		
		endofcontrol = collision.gameObject.GetComponent(typeof(Boat)) as Boat;
		if(endofcontrol)
		{
		
		endofcontrol.display1 = true;
		endofcontrol.display = false;
		
		}
	}
}

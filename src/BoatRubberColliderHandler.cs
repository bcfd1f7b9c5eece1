/*
 * Passes collisions with layer-8 objects on to the parent Boat and keeps the boat's contact flag
 * and last-touch time up to date. It also sets this collider's friction from the parent's
 * throttle. Friction goes to 10 while motor is above zero, and Boat.FixedUpdate sets motor above
 * zero only while a drive button is held and ones1 is set. Otherwise friction falls back to 1 and
 * 4.
 */
using System;
using UnityEngine;

[Serializable]
public class BoatRubberColliderHandler : MonoBehaviour {

	public Boat myParentBoat;
	
	public BoatRubberColliderHandler() {
	}

	public virtual void OnCollisionEnter (Collision coll) {
		if(coll.gameObject.layer == 8) {
			myParentBoat.OnCollisionEnter(coll);
			myParentBoat.timespanAtWhichLastTouchedPlayer = Time.time;
			myParentBoat.contactWithCar = true;
			

// Boat.FixedUpdate resets motor to zero at the start of every step, so this reads the throttle
// from the latest physics step.
if(myParentBoat.motor > 0 ){
		collider.material.dynamicFriction  = 10;
		collider.material.staticFriction  = 10;
		collider.material.dynamicFriction2  = 10;	
		}
		else 
		{
		collider.material.dynamicFriction  = 1;
		collider.material.staticFriction  = 4;
		collider.material.dynamicFriction2  = 4;
		}
			
		}
	}
	
	public virtual void OnCollisionStay (Collision coll) {
		if(coll.gameObject.layer == 8) {
			myParentBoat.OnCollisionStay(coll);
			myParentBoat.timespanAtWhichLastTouchedPlayer = Time.time;
			myParentBoat.contactWithCar = true;
if(myParentBoat.motor > 0 ){
		collider.material.dynamicFriction  = 10;
		collider.material.staticFriction  = 10;
		collider.material.dynamicFriction2  = 10;	
		}
		else 
		{
		collider.material.dynamicFriction  = 1;
		collider.material.staticFriction  = 4;
		collider.material.dynamicFriction2  = 4;
		}
		}
	}
	
	public virtual void OnCollisionExit (Collision coll) {
		if(coll.gameObject.layer == 8) {
			myParentBoat.OnCollisionExit(coll);
			// Hides the prompt straight away, without waiting for the half-second timeout in
			// Boat.OnGUI.
			myParentBoat.display = false;
			
		collider.material.dynamicFriction  = 1;
		collider.material.staticFriction  = 4;
		collider.material.dynamicFriction2  = 4;
		
		// Each exit halves the parent's friction again, so repeated contacts compound. For
		// example, a static friction of 2 becomes 1 and then 0.5.
		myParentBoat.gameObject.collider.material.dynamicFriction = myParentBoat.gameObject.collider.material.dynamicFriction * 0.5f;
		myParentBoat.gameObject.collider.material.staticFriction = myParentBoat.gameObject.collider.material.staticFriction * 0.5f;
		myParentBoat.gameObject.collider.material.dynamicFriction2 = myParentBoat.gameObject.collider.material.dynamicFriction2 * 0.5f;
		}
	}
}

/*
 * Finds the first boat by its clone name, falling back to a scene object named "Boat", and caches
 * its Boat component. Any collision with this object hides that boat's prompt.
 */
using System;
using UnityEngine;

[Serializable]
public class BoatStoper : MonoBehaviour {

	public GameObject boat;
	private Boat boatscript;
	
	public BoatStoper() {
	}

	public virtual void Start () {
	boat = GameObject.Find("Boat(Clone)");
		
	}
	
	public virtual void Update () {
	if(boat == null) boat = GameObject.Find("Boat(Clone)");
	if(boat == null) boat = GameObject.Find("Boat");
	if(boat != null && boatscript == null ) boatscript = boat.GetComponent(typeof(Boat)) as Boat;
	}
	
	public virtual void OnCollisionEnter (Collision collisionInfo) {

		if(boatscript != null) boatscript.display = false;
	}
}

/*
 * Finds the object named "Boat 2(Clone)", retrying every frame until it exists, and caches its
 * Boat component. Any collision with this object then hides that boat's on-screen prompt.
 */
using System;
using UnityEngine;

[Serializable]
public class Boat2Tracker : MonoBehaviour {

	public GameObject boat;
	Boat boatscript;
	
	
	public Boat2Tracker() {
	}

	public virtual void Start () {
	boat = GameObject.Find("Boat 2(Clone)");
		
	}
	
	public virtual void Update () {
	if(boat == null) boat = GameObject.Find("Boat 2(Clone)");
	if(boat != null && boatscript == null ) boatscript = boat.GetComponent(typeof(Boat)) as Boat;
	}
	
	public virtual void OnCollisionEnter (Collision collisionInfo) {
		
		
		if(boatscript != null) boatscript.display = false;
	}
}

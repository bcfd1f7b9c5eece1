/*
 * Moves the raw x component of the local rotation quaternion by speed per second. While one is
 * set, x decreases until it is no longer above minRotation, and then one is cleared and completed
 * is set.
 */
using System;
using UnityEngine;

[Serializable]
public class BrigeRotNormal : MonoBehaviour {

	public float minRotation;
	public float maxRotation;
	public bool one;
	public bool two;
	
	public float speed;

	public bool completed;
	
	public BrigeRotNormal() {
	}

	public virtual void Update () {
	
	if(one){
	
	if (transform.localRotation.x > minRotation) transform.localRotation = new Quaternion(transform.localRotation.x - speed * Time.deltaTime, transform.localRotation.y, transform.localRotation.z, transform.localRotation.w);
	else
	{
	one = false;
	completed = true;
	}
	}
	
	// Unlike the one branch, two has no completion step: it stays set and x simply stops changing
	// at maxRotation.
	if(two){
	
	if (transform.localRotation.x < maxRotation ) transform.localRotation = new Quaternion(transform.localRotation.x + speed * Time.deltaTime, transform.localRotation.y, transform.localRotation.z, transform.localRotation.w);
	
	
	}
	}
}

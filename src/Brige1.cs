/*
 * Starts its rigidbody asleep and wakes it every frame while its own objectsleep flag is true.
 */
using System;
using UnityEngine;

[Serializable]
public class Brige1 : MonoBehaviour {
	
	public bool objectsleep;
	
	public Brige1() {
	}

	public virtual void Start () {
		
		rigidbody.Sleep();
		
	}
	public virtual void Update () {
		
		if(objectsleep == true) rigidbody.WakeUp();
	
	}
}

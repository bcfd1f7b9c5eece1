/*
 * Starts its rigidbody asleep and wakes it every frame once the linked holder's objectsleep flag
 * is false.
 */
using System;
using UnityEngine;

[Serializable]
public class Brige : MonoBehaviour {
	
	public Brige_Holder brige;
	
	public Brige() {
	}

	public virtual void Start () {
		
		rigidbody.Sleep();
		
	}
	public virtual void Update () {
		
		if(brige.objectsleep == false) rigidbody.WakeUp();
	
	}
}

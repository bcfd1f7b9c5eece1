using System;
using UnityEngine;

[Serializable]
public class Boat_Stop : MonoBehaviour {

	private Boat collisionSoundEffect;
	
	public Boat_Stop() {
	}

	public virtual void OnTriggerEnter (Collider other) {
		collisionSoundEffect = other.gameObject.GetComponent(typeof(Boat)) as Boat;
		if(collisionSoundEffect!=null)
		{
			
			collisionSoundEffect.ones1 = false;
			print("yey");
		}
	}
}

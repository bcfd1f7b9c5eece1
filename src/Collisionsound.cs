/*
 * On a collision with an object carrying CollisionSoundEffect, plays this object's own AudioSource
 * clip; the clip stored on the other object is not used. Other collisions stay silent.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(UnityEngine.Rigidbody), typeof(UnityEngine.AudioSource))]
public class Collisionsound : UnityEngine.MonoBehaviour
{
	public Collisionsound()
	{
	}
	public virtual void  OnCollisionEnter(UnityEngine.Collision collision)
	{
		CollisionSoundEffect collisionData = (CollisionSoundEffect)collision.gameObject.GetComponent(typeof(CollisionSoundEffect));
		UnityEngine.MonoBehaviour.print("ok");
		if (collisionData)
		{
			audio.Play();
		}
	}
}

/*
 * Lets the child particle emitters fire for one frame, then stops them and sets autodestruct on
 * their animators.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class explosionFire : MonoBehaviour
{
	public virtual void  Start (){
		
		StartCoroutine(OneShotEmitters());
		Explosion(); 
	}

	public virtual IEnumerator  OneShotEmitters (){
		// Waiting one frame lets the emitters emit their first burst.
		yield return null; 
		
		for(var i = 0; i < transform.childCount; i++)
		{ 
			Transform child = transform.GetChild(i);
			if (child.particleEmitter)	{
				child.particleEmitter.emit = false;
				(child.GetComponent(typeof(ParticleAnimator)) as ParticleAnimator).autodestruct = true;
			}
		}
	}

	public virtual void  Explosion (){
	}

	public virtual void Main () {}
}

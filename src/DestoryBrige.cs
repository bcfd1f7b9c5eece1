/*
 * Destroys any object whose collider enters this trigger.
 */
using System;

[Serializable]
public class DestoryBrige : UnityEngine.MonoBehaviour
{
	public virtual void  OnTriggerEnter(UnityEngine.Collider col)
	{
		UnityEngine.Object.Destroy(col.gameObject);
	}
}

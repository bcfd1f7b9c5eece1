using System;
using UnityEngine;

/// <summary>
/// Destroys all Explosion fx objects after a second
/// </summary>
[System.Serializable]
public class ZtypeExplosionFX : MonoBehaviour
{	
	public virtual void Start()
	{
		Destroy(gameObject, 1);
	}
	
	public virtual void Update()
	{
	}
}

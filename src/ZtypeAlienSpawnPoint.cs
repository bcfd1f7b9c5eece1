/*
 * Marker component: the game screen spawns each new alien at one of these, chosen at random.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ZtypeAlienSpawnPoint : MonoBehaviour
{
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}

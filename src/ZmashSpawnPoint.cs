/*
 * Component with no behaviour: Start, Update and Main all do nothing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ZmashSpawnPoint : MonoBehaviour
{

	public virtual void Start ()
	{
	
	}
	
	public virtual void Update ()
	{
	
	}

	public virtual void Main() {
		return;
	}
}

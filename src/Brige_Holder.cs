/*
 * Spawns the intact holder prefab at start. On the first unpaused physics step after objectsleep
 * turns false, it destroys that holder and spawns three debris prefabs plus an explosion 25 units
 * above. The audio plays once at that moment.
 */
using System;
using UnityEngine;

[Serializable]
public class Brige_Holder : MonoBehaviour {

	public GameObject holder;
	public GameObject holder_D1;
	public GameObject holder_D2;
	public GameObject holder_D3;
	
	public GameObject explosion;
	
	public Vector3 expos;
	
	
	public float detonationDelay;
	
	private GameObject powerbooster;
	private float timer ;
	
	/// <summary>
	/// Brige wakes its rigidbody when this flag is false, so clearing it both breaks this holder
	/// and frees the linked bridge piece.
	/// </summary>
	public bool objectsleep = true;

	/// <summary>
	/// Makes the swap run only once, even though objectsleep stays false afterwards.
	/// </summary>
	private bool one = true;
	
	private GameObject powerbooster1;
	private GameObject powerbooster2;
	private GameObject powerbooster3;
	
	private GameObject exp;

	public virtual void Start () {
	
		powerbooster = Instantiate(holder,transform.position,transform.rotation) as GameObject;
		
		// Start overwrites any value of expos set in the Inspector.
		expos.x = transform.position.x;
		expos.y = transform.position.y + 25;
		expos.z = transform.position.z;
		

	}
	
	public virtual void FixedUpdate () {

	if(Time.timeScale>0)
		{
	if(objectsleep == false && one == true)
	{
	Destroy(powerbooster);
	
	one = false;
	
	
	exp = Instantiate(explosion,expos,transform.rotation) as GameObject;
		
	audio.Play();	
		
	powerbooster1 = Instantiate(holder_D1,transform.position,transform.rotation) as GameObject;
	powerbooster2 = Instantiate(holder_D2,transform.position,transform.rotation) as GameObject;
	powerbooster3 = Instantiate(holder_D3,transform.position,transform.rotation) as GameObject;
	
	
	}

	}

	}
}

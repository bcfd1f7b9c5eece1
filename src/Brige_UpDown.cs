/*
 * Moves its object up and down at 50 units per second. It rises while local y is at or below
 * raiseLimit until world y reaches topHeight, and then descends while world y is at or above
 * bottomHeight.
 */
using System;
using UnityEngine;

[Serializable]
public class Brige_UpDown : MonoBehaviour {
	private bool one = true;
	
	private bool two;
	
	public float raiseLimit;
	public float topHeight;
	
	public float bottomHeight;
	public float restHeight;

	private float restTimer;
	
	private bool par = true;
	
	public virtual void Update () {
	if(transform.localPosition.y <= raiseLimit && one && par)
	{
	transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime * 50, transform.position.z);
	}
	if(transform.position.y >= topHeight )
	{
	one = false;
	two = true;
	}
	
	
	if(transform.position.y >= bottomHeight && two)
	{
	transform.position = new Vector3(transform.position.x, transform.position.y - Time.deltaTime * 50, transform.position.z);
	}

	// Below restHeight, restTimer grows at twice real time, so the threshold of 2 gives a
	// one-second pause before rising again. Clearing two here ends the descent.
	if(transform.position.y <= restHeight )
	{
	restTimer += 2 * Time.deltaTime;
	
	if(restTimer > 2 )
	{
	one = true;
	restTimer = 0;
	
	
	}
	
	two = false;
	}
	}
}

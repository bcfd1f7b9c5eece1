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

	private float tim;
	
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

	if(transform.position.y <= restHeight )
	{
	tim += 2 * Time.deltaTime;
	
	if(tim > 2 )
	{
	one = true;
	tim = 0;
	
	
	}
	
	two = false;
	}
	}
}

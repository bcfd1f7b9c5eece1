/*
 * Turns this object about its local z axis at minus 45 degrees per second.
 */
using UnityEngine;



[System.Serializable]
public class PowerArea_Plane2 : UnityEngine.MonoBehaviour
{
	public void Update()
	{
		this.transform.Rotate(0,0,-45 * Time.deltaTime);
	}
}

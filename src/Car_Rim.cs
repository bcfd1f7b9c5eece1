/*
 * Each late frame while time runs, sets this object's z Euler angle from whichever followed
 * transform is higher, multiplying its height by 100. Equal heights leave the rotation unchanged.
 */
using System;

[Serializable]
public class Car_Rim : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform follow1;
	public UnityEngine.Transform follow2;
	public UnityEngine.Vector3 followRel;
	public Car_Rim()
	{
	}
	public virtual void  LateUpdate()
	{
		if (UnityEngine.Time.timeScale <= 0)
		{
			return;
		}
		if (follow1.position.y < follow2.position.y)
		{
			// Example: follow2 at y 0.3 gives a z angle of 30 degrees.
			float angle = (follow2.position.y) * 100;
			UnityEngine.Vector3 rotation = transform.eulerAngles;
			rotation.z = angle;
			transform.eulerAngles = rotation;
			UnityEngine.MonoBehaviour.print(transform.rotation.z);
		}
		if (follow1.position.y > follow2.position.y)
		{
			float angle = (follow1.position.y) * 100;
			UnityEngine.Vector3 rotation = transform.eulerAngles;
			rotation.z = angle;
			transform.eulerAngles = rotation;
		}
	}
}

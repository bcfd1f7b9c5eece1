/*
 * Once Button3 sets enter, the camera follows this object and its animation plays once. Every
 * frame after that, car.carcontrol is set and motorSpeed is zeroed, and nothing in this class
 * restores them.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class CarStartTrigger : MonoBehaviour
{
	public CameraFollowing cam;
	public Button3 button;
	public Car car;
	public Transform cameratarget;
	private bool ones;
	public bool start;

	public CarStartTrigger() : base()
	{
		ones = true;
		start = true;
	}

	public virtual void Update()
	{
		if (button.enter)
		{
			cam.target = transform;
			if (ones)
			{
				animation.Play();
				ones = false;
			}
			car.carcontrol = true;
			car.motorSpeed = 0;
		}
	}

	public virtual void Main()
	{
	}
}

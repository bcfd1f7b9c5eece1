/*
 * While Button2 is entered and the bridge's one flag is set, the camera follows this animated
 * object, car.carcontrol is set and motorSpeed is zeroed. Once the bridge completes, the camera
 * target and carcontrol are restored, and button.done stops later Button2 bridge moves.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class CameraAnimation : MonoBehaviour
{
	public CameraFollowing cam;
	public Button2 button;
	public Car car;
	public BrigeRotNormal brige;
	public Transform cameratarget;
	private bool ones;

	public CameraAnimation() : base()
	{
		ones = true;
	}

	public virtual void Update()
	{
		if (button.enter && brige.one)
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
		if (brige.completed)
		{
			ones = true;
			cam.target = cameratarget;
			car.carcontrol = false;
			button.done = true;
		}
	}

	public virtual void Main()
	{
	}
}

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
		ones = (bool)true;
	}

	public virtual void Update()
	{
		if (((bool)button.enter && (bool)brige.one))
		{
			cam.target = ((UnityEngine.Component)this).transform;
			if (ones)
			{
				((UnityEngine.Component)this).animation.Play();
				ones = (bool)false;
			}
			car.carcontrol = (bool)true;
			car.motorSpeed = (float)0;
		}
		if (((bool)brige.completed))
		{
			ones = (bool)true;
			cam.target = cameratarget;
			car.carcontrol = (bool)false;
			button.done = (bool)true;
		}
	}

	public virtual void Main()
	{
	}
}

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
		ones = (bool)true;
		start = (bool)true;
	}

	public virtual void Update()
	{
		if (((bool)button.enter))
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
	}

	public virtual void Main()
	{
	}
}

/*
 * Intro camera: from the first frame the camera follows this object, its animation plays once, and
 * each frame car.carcontrol is set and motorSpeed is zeroed. Pressing the "Enter" input button
 * ends the intro, clears carcontrol, sets car.startgame and Blackbox.Lockkey, and restores the
 * camera target saved at Start.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class CameraMove : MonoBehaviour
{
	public CameraFollowing cam;
	public Car car;
	public Countdown count;
	private UnityEngine.Object originalTarget;
	private bool ones;
	private bool anim;
	public float introTimer;
	public float startgametime;

	public CameraMove() : base()
	{
		ones = true;
		anim = true;
	}

	public virtual void Start()
	{
		originalTarget = cam.target;
	}

	public virtual void Update()
	{
		if (anim)
		{
			introTimer += 2 * Time.deltaTime;
			cam.target = transform;
			if (ones)
			{
				animation.Play();
				ones = false;
			}
			car.carcontrol = true;
			car.motorSpeed = 0;
		}
		if (Input.GetButton("Enter"))
		{
			anim = false;
			car.carcontrol = false;
			car.startgame = true;
			Blackbox.Lockkey = 1;
			cam.target = (Transform)RuntimeServices.Coerce(originalTarget, typeof(Transform));
		}
	}

	public virtual void Main()
	{
	}
}

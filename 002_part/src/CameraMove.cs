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
	private UnityEngine.Object temp;
	private bool ones;
	private bool anim;
	public float introTimer;
	public float startgametime;

	public CameraMove() : base()
	{
		ones = (bool)true;
		anim = (bool)true;
	}

	public virtual void Start()
	{
		temp = (UnityEngine.Object)cam.target;
	}

	public virtual void Update()
	{
		if (((bool)anim))
		{
			introTimer += (float)(2 * Time.deltaTime);
			cam.target = ((UnityEngine.Component)this).transform;
			if (ones)
			{
				((UnityEngine.Component)this).animation.Play();
				ones = (bool)false;
			}
			car.carcontrol = (bool)true;
			car.motorSpeed = (float)0;
		}
		if (Input.GetButton("Enter"))
		{
			anim = (bool)false;
			car.carcontrol = (bool)false;
			car.startgame = (bool)true;
			Blackbox.Lockkey = (byte)1;
			cam.target = (Transform)RuntimeServices.Coerce(temp, typeof(Transform));
		}
	}

	public virtual void Main()
	{
	}
}

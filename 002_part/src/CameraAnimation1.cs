using System;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class CameraAnimation1 : MonoBehaviour
{
	public CameraFollowing cam;
	public Button3 button;
	public Transform cameratarget;
	private bool ones;
	public float ones1;
	public bool start;
	public float animationtime;
	private string cutsceneanimtionname;
	private float tim;

	public CameraAnimation1() : base()
	{
		ones = (bool)true;
	}

	public virtual void Start()
	{
		cutsceneanimtionname = Application.loadedLevelName + "_CutScene";
	}

	public virtual void Update()
	{
		if (((bool)button.enter))
		{
			cam.target = ((UnityEngine.Component)this).transform;
			tim += (float)(2 * Time.deltaTime);
			if (ones)
			{
				((UnityEngine.Component)this).animation[cutsceneanimtionname].speed = (float)0.5;
				((UnityEngine.Component)this).animation.Play();
				ones = (bool)false;
			}
			Blackbox.gameplayCarControl = (byte)1;
			Blackbox.setCarMotorSpeed1((float)1);
		}
		if ((ones1 >= (float)1))
		{
			button.enter = (bool)false;
			Blackbox.gameplayCarControl = (byte)0;
			Blackbox.setCarMotorSpeed1((float)0);
			cam.target = cameratarget;
		}
	}

	public virtual void Main()
	{
	}
}

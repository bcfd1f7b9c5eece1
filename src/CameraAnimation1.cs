/*
 * Plays this object's cutscene clip at half speed while Button3 reports enter, points the camera
 * here, and sets Blackbox car control and motor speed to 1. When ones1 is 1 or more, it clears
 * button.enter, sets both Blackbox values back to 0 and returns the camera to cameratarget.
 */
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
	private float cutsceneTime;

	public CameraAnimation1() : base()
	{
		ones = true;
	}

	public virtual void Start()
	{
		// The clip name is the loaded scene name plus "_CutScene", so the animation needs a clip
		// of that name.
		cutsceneanimtionname = Application.loadedLevelName + "_CutScene";
	}

	public virtual void Update()
	{
		if (button.enter)
		{
			cam.target = transform;
			cutsceneTime += 2 * Time.deltaTime;
			if (ones)
			{
				animation[cutsceneanimtionname].speed = 0.5f;
				animation.Play();
				ones = false;
			}
			Blackbox.gameplayCarControl = 1;
			Blackbox.setCarMotorSpeed1(1);
		}
		if (ones1 >= 1)
		{
			button.enter = false;
			Blackbox.gameplayCarControl = 0;
			Blackbox.setCarMotorSpeed1(0);
			cam.target = cameratarget;
		}
	}

	public virtual void Main()
	{
	}
}

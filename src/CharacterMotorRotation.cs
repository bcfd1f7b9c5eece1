/*
 * Holds serializable look sensitivities and vertical limits, while rotationY is kept only at
 * runtime and never saved.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterMotorRotation
{
	public Transform CamTransform;

	public float sensitivityX = 15f;

	public float sensitivityY = 15f;

	public float minimumY = -60f;

	public float maximumY = 60f;

	[NonSerialized]
	public float rotationY;
}

/*
 * Serializable sliding tuning values; enabled defaults to true and slidingSpeed to 15.
 */
using System;

[Serializable]
public class CharacterMotorSliding
{
	public bool enabled = true;

	public float slidingSpeed = 15f;

	public float sidewaysControl = 1f;

	public float speedControl = 0.4f;
}

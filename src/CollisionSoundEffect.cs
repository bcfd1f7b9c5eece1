/*
 * Collision sound data: an audio clip and a volume copied from the master volume when the
 * component is constructed.
 */
using System;
using UnityEngine;

[Serializable]
public class CollisionSoundEffect : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip audioClip;
	public float volumeModifier;
	public CollisionSoundEffect()
	{
		volumeModifier = Blackbox.gameSettingsMasterVolume;
	}
	public virtual void  Start()
	{
	}
}

/*
 * Copies the global music volume setting onto this object's audio source every frame, so changes
 * take effect at once.
 */
using UnityEngine;

[System.Serializable]
public class MusicVolumeSync : MonoBehaviour
{
	public virtual void Update()  {
		audio.volume = Blackbox.gameSettingsMusicVolume;
	}

	public virtual void Main()
	{
	}
}

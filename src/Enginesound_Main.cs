/*
 * Sets this object's audio volume to the master volume once at start.
 */
using UnityEngine;

[System.Serializable]
public class Enginesound_Main : MonoBehaviour
{
    public Enginesound_Main()
    {
    }

    public virtual void Start()
    {
        this.audio.volume = Blackbox.gameSettingsMasterVolume;
    }

}

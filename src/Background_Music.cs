/*
 * Starts the attached AudioSource at Start and copies Blackbox.gameSettingsMusicVolume into its
 * volume every frame, so changes to that setting take effect at once.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Background_Music : MonoBehaviour
{
    public Background_Music()
    {
    }

    public override void Start()
    {
        audio.Play();
    }

    public override void Update()
    {
        audio.volume = Blackbox.gameSettingsMusicVolume;
    }

    public override void Main()
    {
    }
}

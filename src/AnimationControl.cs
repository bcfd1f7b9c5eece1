/*
 * Replays a named clip on a timer: timecal rises by two per second, and the clip is played on each
 * frame where its whole part is a multiple of waittime.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AnimationControl : MonoBehaviour
{
    public float waittime;

    public int speed;

    public string animationName;

    public float timecal;

    public float display;

    public AnimationControl()
    {
    }

    public override void Start()
    {
        foreach (AnimationState animationState in this.animation)
        {
            animationState.speed = this.speed;
        }
    }

    public override void Update()
    {
        timecal += 2f * Time.deltaTime;
        // With waittime 5 the remainder is 0 while timecal is in [0,1), [5,6) and so on, so Play
        // is called on every frame of a half-second window once each 2.5 s; a waittime of 0 gives
        // NaN, so the clip never plays.
        display = Mathf.FloorToInt(timecal) % waittime;
        if (display == 0)
        {
            this.animation.Play(this.animationName);
        }
    }

    public override void Main()
    {
    }
}

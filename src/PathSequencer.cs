/*
 * Moves a highlight through five PathAnimation objects, using a timer that rises by two per
 * second. The checks run in order and each later one overrides the earlier, so the path set active
 * is the one for the highest threshold passed. Until the timer first exceeds 1, no flags are
 * changed.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PathSequencer : MonoBehaviour
{
    public float AnimationTime;

    public PathAnimation path1;

    public PathAnimation path2;

    public PathAnimation path3;

    public PathAnimation path4;

    public PathAnimation path5;

    public PathSequencer()
    {
    }

    public override void Update()
    {
        this.AnimationTime += 2f * Time.deltaTime;
        // Each window is 0.4 timer units, or 0.2 s: above 1 path1, above 1.4 path2, above 1.8
        // path3, above 2.2 path4.
        if (!(this.AnimationTime <= 1f))
        {
            this.path1.IsActive = true;
            this.path2.IsActive = false;
            this.path3.IsActive = false;
            this.path4.IsActive = false;
            this.path5.IsActive = false;
        }
        if (!(this.AnimationTime <= 1.4f))
        {
            this.path1.IsActive = false;
            this.path2.IsActive = true;
            this.path3.IsActive = false;
            this.path4.IsActive = false;
            this.path5.IsActive = false;
        }
        if (!(this.AnimationTime <= 1.8f))
        {
            this.path1.IsActive = false;
            this.path2.IsActive = false;
            this.path3.IsActive = true;
            this.path4.IsActive = false;
            this.path5.IsActive = false;
        }
        if (!(this.AnimationTime <= 2.2f))
        {
            this.path1.IsActive = false;
            this.path2.IsActive = false;
            this.path3.IsActive = false;
            this.path4.IsActive = true;
            this.path5.IsActive = false;
        }
        if (!(this.AnimationTime <= 2.6f))
        {
            this.path1.IsActive = false;
            this.path2.IsActive = false;
            this.path3.IsActive = false;
            this.path4.IsActive = false;
            this.path5.IsActive = true;
            // Above 2.6 path5 is set and the timer drops to 1.1, so path1 takes over on the next
            // frame; after the first cycle path1's window lasts only 0.15 s.
            this.AnimationTime = 1.1f;
        }
    }

    public override void Main()
    {
    }
}

/*
 * Plays the attached animation once, on the first frame that anim is set; after that, one blocks
 * any replay.
 */
using System;

[Serializable]
public class brigeanimation : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        if (anim && one)
        {
            animation.Play();
            one = false;
        }
    }

    public bool anim;

    private bool one = true;
}

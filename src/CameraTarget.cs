using UnityEngine;

/// <summary>
/// The camera's target point; cameratargeranimation is a one-shot request (set by changeCamera_Animation) to play
/// its clip "cameratargetanimation", cleared before the clip plays.
/// </summary>
[System.Serializable]
public class CameraTarget : MonoBehaviour
{
    public bool cameratargeranimation;

    public virtual void Update()
    {
        if (cameratargeranimation)
        {
            cameratargeranimation = false;
            animation.Play("cameratargetanimation");
        }
    }
}

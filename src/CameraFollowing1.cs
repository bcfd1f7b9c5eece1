/*
 * A component with an empty Start, so attaching it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class CameraFollowing1 : MonoBehaviour
{
    public void Start()
    {
    }
}

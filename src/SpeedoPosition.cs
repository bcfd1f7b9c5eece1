/*
 * Holds a Camera reference, and its Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class SpeedoPosition : MonoBehaviour
{
    public Camera cam;


    public SpeedoPosition()
    {
    }

    public virtual void Update()
    {
    }
}

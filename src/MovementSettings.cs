using UnityEngine;

/// <summary>
/// The truck's tilting in the air: accelerations for positive and negative steering input, and the angular drag to
/// use: coasting without input, beyond the maximum spin, or while tilting.
/// </summary>
[System.Serializable]
public class MovementSettings
{
    public float positiveAcceleration = 1f;
    public float negativeAcceleration = 1f;
    public float maxSpeed = 3f;
    public float dragWhileCoasting = 2f;
    public float dragWhileBeyondMaxSpeed = 4f;
    public float dragWhileAcceleration = 0.5f;

    public virtual float ComputeDrag(float input, Vector3 angularVelocity)
    {
        if (Mathf.Abs(input) < 0.01f)
            return dragWhileCoasting;
        if (angularVelocity.magnitude > maxSpeed)
            return dragWhileBeyondMaxSpeed;
        return dragWhileAcceleration;
    }
}

using UnityEngine;

/// <summary>
/// A water surface that boats float on: the top of its collider is the water level, three sine waves move the
/// buoyancy point (waveXMotion*/waveYMotion* amplitudes at waveFreq* frequencies) and waterDragFactor scales the drag
/// of what lies in it. Unless shouldDestroyWaterWhenPlayerTouchesIt is off (SwkingRod turns it off for the water it
/// spawns, and then keeps it on a retry), the water is gone once the player touches it.
/// </summary>
[System.Serializable]
public class FloatableWater : MonoBehaviour
{
    public float waveXMotion1 = 0.02f;
    public float waveXMotion2 = 0.01f;
    public float waveXMotion3 = 0.005f;
    public float waveYMotion1 = 0.02f;
    public float waveYMotion2 = 0.01f;
    public float waveYMotion3 = 0.005f;
    public float waveFreq1 = 1f;
    public float waveFreq2 = 2f;
    public float waveFreq3 = 3f;
    public float waterDragFactor = 2f;
    public bool shouldDestroyWaterWhenPlayerTouchesIt = true;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (shouldDestroyWaterWhenPlayerTouchesIt && other.gameObject.layer == 8)
            Destroy(gameObject);
    }
}

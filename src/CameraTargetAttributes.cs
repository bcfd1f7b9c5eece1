/*
 * Holds per-target camera follow values as public fields, with no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class CameraTargetAttributes : MonoBehaviour
{
	public float heightOffset = 0;
	public float distanceModifier = 1;
	public float velocityLookAhead = 0.15f;
	public Vector2 maxLookAhead = new Vector2(3, 3);

	public virtual void Main () {}
}

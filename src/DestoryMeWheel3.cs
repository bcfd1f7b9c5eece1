/*
 * Destroys its own game object at start unless the chosen wheel index is exactly 4.
 */
using UnityEngine;

[System.Serializable]
public class DestoryMeWheel3 : MonoBehaviour
{

	public virtual void Start ()
	{
		if (Blackbox.chosenWheelsIndex != 4.0f) {
			Destroy (gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}

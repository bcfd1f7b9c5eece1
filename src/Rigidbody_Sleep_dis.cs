/*
 * Holds a public scrip string and has no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class Rigidbody_Sleep_dis : MonoBehaviour
{
	public string scrip;

	public virtual void Start()  {
	}

	public virtual void Main()
	{
	}
}

/*
 * Destroys this object on its first collision with anything, immediately when killme is set or
 * after 10 seconds otherwise.
 */
using UnityEngine;

[System.Serializable]
public class Rigidbody_Sleep2 : MonoBehaviour
{
	public float weg;
	public bool killme = false;

	public Rigidbody_Sleep2() {
		weg = 0.1f;
	}

	public virtual void Start()  {
	}

	/// <summary>
	/// Any collider counts here, regardless of layer or speed.
	/// </summary>
	public virtual void OnCollisionEnter( Collision other  )  {
		if (killme)
			Destroy(gameObject);
		else
			Destroy(gameObject, 10);
	}

	public virtual void Main()
	{
	}
}

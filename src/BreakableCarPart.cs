/*
 * Turns a car part into loose debris: a flag adds a light Rigidbody, and a fast hit by a layer 8
 * object swaps its mesh and destroys it.
 */
using UnityEngine;

[System.Serializable]
public class BreakableCarPart : MonoBehaviour
{
	public float bodyMass;
	public Mesh brokenMesh;
	public bool killme = false;
	public bool rigenable = false;

	public BreakableCarPart() {
		bodyMass = 0.1f;
	}

	public virtual void Update()  {
		// The flag is cleared right after use, so only one Rigidbody is added per time it is set.
		if (rigenable) 
		{
			gameObject.AddComponent("Rigidbody");
			rigidbody.mass = 0.1f;
			rigenable = false;
		}
	}

	public virtual void OnCollisionEnter( Collision other  )  {
		// Reacts only to layer 8 colliders while the global motor speed is above 20.
		if (other.gameObject.layer == 8 && Blackbox.gameplayCarMotorSpeed > 20)
		{
			rigidbody.WakeUp();
			if (brokenMesh)
				(GetComponent(typeof(MeshFilter)) as MeshFilter).mesh = brokenMesh;
			// killme removes the part at once; otherwise the broken part stays for 10 seconds.
			if (killme)
				Destroy(gameObject);
			else
				Destroy(gameObject, 10);
		}
	}

	public virtual void Main()
	{
	}
}

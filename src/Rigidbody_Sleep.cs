/*
 * Keeps a breakable prop asleep until the car hits it. A hit from layer 8 can award Smasher
 * achievement progress, and a hit at high motor speed gives the prop a light Rigidbody, swaps its
 * mesh and destroys it.
 */
using UnityEngine;

[System.Serializable]
public class Rigidbody_Sleep : MonoBehaviour
{
	public float weg;
	public Mesh mes;
	public bool killme = false;
	private float lastGaveSmasherIncreaseTimeForThisCar;
	private int amountOfSmasherIncreasesAlreadyGiven = 0;

	public Rigidbody_Sleep() {
		weg = 0.1f;
		lastGaveSmasherIncreaseTimeForThisCar = -1;
	}

	public virtual void Start()  {
		// Objects without a Rigidbody skip the sleep and mass setup.
		if (!rigidbody)
			return;
		rigidbody.Sleep();
		rigidbody.mass = 0.1f;
	}

	public virtual void OnCollisionEnter( Collision other  )  {
// Collect Smasher achievement part
		if (gameObject.layer == 15 &&
		    other.gameObject.layer == 8 &&
		    !(Time.time <= lastGaveSmasherIncreaseTimeForThisCar + 1) &&
		    amountOfSmasherIncreasesAlreadyGiven < 3)
		{
			amountOfSmasherIncreasesAlreadyGiven++;
			lastGaveSmasherIncreaseTimeForThisCar = Time.time;
			AchievementManager.Instance.IncrementProgress(3, 1);
		}
// end of Smasher part	
		if (other.gameObject.layer == 8 && Blackbox.gameplayCarMotorSpeed > 80)
		{
			// A Rigidbody is added on demand, so props that start without one can still break
			// loose.
			if (!rigidbody)
				gameObject.AddComponent("Rigidbody");
			rigidbody.mass = 0.1f;
			if (mes)
				(GetComponent(typeof(MeshFilter)) as MeshFilter).mesh = mes;
			// killme removes the prop at once; otherwise it stays for 10 seconds.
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

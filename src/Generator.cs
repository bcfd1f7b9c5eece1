/*
 * Spawns Objec at this transform once on start, then again whenever SpawnTimer reaches
 * SpawnInterval; the timer grows at twice real time, so an interval of 10 gives a spawn every 5
 * seconds.
 */
using UnityEngine;

[System.Serializable]
public class Generator : MonoBehaviour
{
	public GameObject Objec;
	public float SpawnInterval;
	public float SpawnTimer;
	private object spawned;

	public virtual void  Start ()
	{
		spawned = Instantiate(Objec, transform.position, transform.rotation);
	}

	public virtual void  Update ()
	{
		SpawnTimer = SpawnTimer + (2 * Time.deltaTime);
				if (!(SpawnTimer < SpawnInterval))
				{
			spawned = Instantiate(Objec, transform.position, transform.rotation);
						SpawnTimer = 0;
				}
		}
	
	public virtual void  Main (){}
}

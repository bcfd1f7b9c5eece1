/*
 * Spawns gull prefabs at one of four spawn points while the static BirdOnScene count is below
 * MaxBird, and builds waypoint routes at startup. Awake turns each waypoint group into an array of
 * its child transforms and appends it to the static waypointList, which all instances share. Each
 * frame, LateUpdate also counts the static heat value down toward zero.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Core : MonoBehaviour
{
	public Core() 
	{
		MaxBird = 8;
	}

	public virtual void Awake()
	{
		GetWaypoints();
	}

	public virtual void Main()
	{
	}

	public virtual void GetWaypoints()
	{
		// Each group becomes one route, and the group's own transform is skipped because
		// GetComponentsInChildren includes it.
		for (int i = 0; i < waypointGroup.Length; i++)
		{
			waypoints = new UnityScript.Lang.Array();
			UnityScript.Lang.Array array = (UnityScript.Lang.Array)(System.Array)waypointGroup[i].GetComponentsInChildren(typeof(Transform));
			System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
			while (enumerator.MoveNext())
			{
				Transform waypoint = (Transform)RuntimeServices.Coerce(enumerator.Current, typeof(Transform));
				if (waypoint != waypointGroup[i].transform)
				{
					waypoints[waypoints.length] = waypoint;
					UnityRuntimeServices.Update(enumerator, waypoint);
				}
			}
			waypointList.Add(waypoints);
		}
	}

	public virtual void LateUpdate()
	{
		if (!(heat <= 0))
		{
			heat -= Time.deltaTime;
		}
		// TimeSpawn only advances while there is room for another bird, and BirdOnScene is only
		// read in this class.
		if (BirdOnScene < MaxBird)
		{
			TimeSpawn += Time.deltaTime;
		}
		if (BirdOnScene < MaxBird && !(TimeSpawn < 5))
		{
			// Random.Range with int arguments excludes the upper bound, so spawnPoint is 1 to 4
			// with equal chance, and resetting TimeSpawn means the next gull comes at least five
			// seconds later.
			float spawnPoint = Mathf.Round(UnityEngine.Random.Range(1, 5));
			if (spawnPoint == 1)
			{
				Instantiate(Gull, Spawn1.transform.position, Quaternion.identity);
			}
			if (spawnPoint == 2)
			{
				Instantiate(Gull, Spawn2.transform.position, Quaternion.identity);
			}
			if (spawnPoint == 3)
			{
				Instantiate(Gull, Spawn3.transform.position, Quaternion.identity);
			}
			if (spawnPoint == 4)
			{
				Instantiate(Gull, Spawn4.transform.position, Quaternion.identity);
			}
			TimeSpawn = 0f;
		}
	}

	public UnityScript.Lang.Array waypoints;

	[NonSerialized]
	public static int BirdOnScene;

	public Transform Spawn1;

	public Transform Spawn2;

	public Transform Spawn3;

	public Transform Spawn4;

	public float TimeSpawn;

	public GameObject Gull;

	[NonSerialized]
	public static UnityScript.Lang.Array waypointList = new UnityScript.Lang.Array();

	public GameObject[] waypointGroup;

	public int MaxBird;

	[NonSerialized]
	public static float heat;
}

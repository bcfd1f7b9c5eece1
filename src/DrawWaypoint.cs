/*
 * In the editor, when draw is on, draws a radius-1 sphere in WaypointsColor at this object and at
 * each of its child transforms, so routes are visible while they are placed.
 */
using System;
using UnityEngine;

[Serializable]
public class DrawWaypoint : MonoBehaviour
{
	public DrawWaypoint() 
	{
		draw = true;
	}

	public virtual void OnDrawGizmos()
	{
		if (draw)
		{
			Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));
			int i = 0;
			Component[] array = componentsInChildren;
			for (int length = array.Length; i < length; i++)
			{
				Transform child = (Transform)array[i];
				Gizmos.color = WaypointsColor;
				Gizmos.DrawSphere(child.position, 1f);
			}
		}
	}

	public virtual void Main()
	{
	}

	public Color WaypointsColor;

	public bool draw;
}

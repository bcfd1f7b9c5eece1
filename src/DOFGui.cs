/*
 * Draws a small panel with the sibling DepthOfFieldEffect's focal distance and range, and lets
 * keys 1 to 4 lower or raise those values while held.
 */
using UnityEngine;

[System.Serializable]
public class DOFGui : MonoBehaviour
{
	private DepthOfFieldEffect dof;
	
	public virtual void  Start ()
	{
		dof = GetComponent(typeof(DepthOfFieldEffect)) as DepthOfFieldEffect;
	}
	
	public virtual void  OnGUI ()
	{
		if (!dof) dof = GetComponent(typeof(DepthOfFieldEffect)) as DepthOfFieldEffect;

		GUILayout.BeginArea (new Rect (5, 5, 250, 80), GUI.skin.window);
		GUILayout.Label ("Focal distance (1/2 to change): " + dof.focalDistance.ToString("f1"));
		GUILayout.Label ("Focal range (3/4 to change): " + dof.focalRange.ToString("f1"));
		GUILayout.EndArea ();
	}
	
	public virtual void  Update ()
	{
		if (!dof) dof = GetComponent(typeof(DepthOfFieldEffect)) as DepthOfFieldEffect;

		// Scaling by frame time makes a held key change its value by 5 units per second at any
		// frame rate.
		float s = Time.deltaTime;
		if (Input.GetKey ("1"))
			dof.focalDistance -= 5 * s;
		if (Input.GetKey ("2"))
			dof.focalDistance += 5 * s;
		if (Input.GetKey ("3"))
			dof.focalRange -= 5 * s;
		if (Input.GetKey ("4"))
			dof.focalRange += 5 * s;
		// Clamping after the key steps keeps distance within 1 to 15 and range within 1 to 30; for
		// example, 1.05 lowered by 0.1 becomes 1.
		dof.focalDistance = Mathf.Clamp (dof.focalDistance, 1, 15);
		dof.focalRange = Mathf.Clamp (dof.focalRange, 1, 30);
	}
	public virtual void  Main (){}
}

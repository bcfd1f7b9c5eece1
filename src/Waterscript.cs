/*
 * Holds two empty placeholder behaviours and Boundary, a serializable pair of 2D minimum and
 * maximum corners that a new instance sets to zero.
 */
using UnityEngine;

[System.Serializable]
public class enableblur : MonoBehaviour
{


	// Use this for initialization
	public virtual void  Start ()
	{



	}
	public virtual void  Main (){}
}


[System.Serializable]
public class underwater : MonoBehaviour
{
	public GameObject water;
	public GameObject cam;

	// Update is called once per frame
	public virtual void  Update ()
	{

	}
	public virtual void  Main (){}
}

[System.Serializable]
public  class Boundary
{
	public Vector2 min;
	public Vector2 max;
	public Boundary(){
		min = Vector2.zero;
		max = Vector2.zero;
	}
}

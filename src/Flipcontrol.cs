/*
 * Empty placeholder behaviour whose per-frame Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Flipcontrol : MonoBehaviour
{

	// Update is called once per frame
	public virtual void  Update ()
	{

	}
	public virtual void  Main (){}
}

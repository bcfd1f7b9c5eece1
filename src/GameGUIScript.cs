/*
 * Empty placeholder behaviour whose Start does nothing at initialization.
 */
using UnityEngine;

[System.Serializable]
public class GameGUIScript : MonoBehaviour
{

	// Use this for initialization
	public virtual void  Start ()
	{

	}
	public virtual void  Main (){}
}

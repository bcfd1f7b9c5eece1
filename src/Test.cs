/*
 * A component whose Start is empty, so attaching it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Test : MonoBehaviour
{
	public void Start ()
	{
	}
}

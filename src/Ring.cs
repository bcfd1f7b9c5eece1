/*
 * Starts this object at zero scale and, except while time is stopped, turns it every frame to face
 * the main camera.
 */
using UnityEngine;

[System.Serializable]
public class Ring : MonoBehaviour
{
	public virtual void Start()  {
		transform.localScale = Vector3.zero;
	}

	public virtual void LateUpdate()  {
		if (Time.timeScale > 0)
		{
			transform.LookAt(Camera.main.transform);
		}
	}

	public virtual void Main()
	{
	}
}

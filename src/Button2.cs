/*
 * Acts as a pressure plate that drives two BrigeRotNormal components. Entering the trigger sets
 * their one flag at speed 0.1 and removes the marker object spawned at Start. Leaving the trigger
 * clears both one and two. The button mesh moves on its local y between pos1 (pressed) and pos2
 * (released). CameraAnimation sets done once the bridge completes.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Button2 : MonoBehaviour
{
	public GameObject button;
	public BrigeRotNormal brigerot1;
	public BrigeRotNormal brigerot2;
	public GameObject show;
	public float pos1;
	public float pos2;
	public bool enter;
	public bool done;
	public float x;
	public float y;
	public float z;
	private UnityEngine.Object shownObject;
	public Vector3 pos;

	public virtual void Start()
	{
		pos = new Vector3(transform.position.x + x, transform.position.y + y, transform.position.z + z);
		shownObject = (GameObject)UnityEngine.Object.Instantiate(show, pos, transform.rotation);
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = pos2;
		button.transform.localPosition = localPosition;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Once done is true, the bridges and marker are left untouched and only the mesh is
		// pressed.
		if (!done)
		{
			brigerot1.one = true;
			brigerot1.two = false;
			brigerot1.speed = 0.1f;
			brigerot2.one = true;
			brigerot2.two = false;
			brigerot2.speed = 0.1f;
			enter = true;
			UnityEngine.Object.Destroy(shownObject);
		}
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = pos1;
		button.transform.localPosition = localPosition;
	}

	public virtual void OnTriggerExit(Collider other)
	{
		brigerot1.one = false;
		brigerot1.two = false;
		brigerot2.one = false;
		brigerot2.two = false;
		enter = false;
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = pos2;
		button.transform.localPosition = localPosition;
	}

	public virtual void Main()
	{
	}

	public Button2() : base()
	{
	}

}

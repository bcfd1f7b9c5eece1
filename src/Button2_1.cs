/*
 * Pressure plate that sends two BrigeRotNormal components the opposite way from Button2: entering
 * sets two true and one false at speed 0.1 and destroys the marker spawned at Start. Leaving only
 * raises the button mesh back to pos2. Unlike Button2, the bridge flags are not cleared on exit.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Button2_1 : MonoBehaviour
{
	public GameObject button;
	public BrigeRotNormal brigerot1;
	public BrigeRotNormal brigerot2;
	public float pos1;
	public float pos2;
	public float x;
	public float y;
	public float z;
	private UnityEngine.Object shownObject;
	public GameObject show;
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
		brigerot1.one = false;
		brigerot1.two = true;
		brigerot1.speed = 0.1f;
		UnityEngine.Object.Destroy(shownObject);
		brigerot2.one = false;
		brigerot2.two = true;
		brigerot2.speed = 0.1f;
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = pos1;
		button.transform.localPosition = localPosition;
	}

	/// <summary>
	/// Bridge flags are kept here, so the bridges carry on after the collider leaves.
	/// </summary>
	public virtual void OnTriggerExit(Collider other)
	{
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = pos2;
		button.transform.localPosition = localPosition;
	}

	public virtual void Main()
	{
	}

	public Button2_1() : base()
	{
	}

}

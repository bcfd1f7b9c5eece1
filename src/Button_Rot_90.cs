/*
 * Button that starts rotating brigerot as soon as any collider enters. Entry sets ones, removes
 * the marker spawned at Start and lowers the mesh to pos1; exit raises the mesh to pos2. ones is
 * never cleared, so Update keeps rotating after the collider leaves.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Button_Rot_90 : MonoBehaviour
{
	public GameObject button;
	public GameObject brigerot;
	public float pos1;
	public float pos2;
	public float x;
	public float y;
	public float z;
	private UnityEngine.Object shownObject;
	public GameObject show;
	private bool ones;
	public AudioClip sound;
	public AudioClip sound1;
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
		ones = true;
		UnityEngine.Object.Destroy(shownObject);
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = pos1;
		button.transform.localPosition = localPosition;
	}

	public virtual void OnTriggerExit(Collider other)
	{
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = pos2;
		button.transform.localPosition = localPosition;
	}

	public virtual void Update()
	{
		if (ones)
		{
			// Adds deltaTime each frame to the raw quaternion x component while it is at most
			// 0.707, so the last step can overshoot that value by one frame's deltaTime.
			if (brigerot.transform.localRotation.x <= 0.707f)
			{
				Quaternion localRotation = brigerot.transform.localRotation;
				localRotation.x = brigerot.transform.localRotation.x + Time.deltaTime;
				brigerot.transform.localRotation = localRotation;
			}
		}
	}

	public virtual void Main()
	{
	}

	public Button_Rot_90() : base()
	{
	}

}

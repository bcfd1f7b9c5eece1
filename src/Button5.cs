/*
 * Button whose first press by a layer-8 object plays every Animation under brigerot forward. The
 * next exit plays them again at speed -0.5, which runs them backwards at half speed. Any collider
 * lowers the mesh, and the marker spawned at Start is destroyed on layer-8 entries. The two flag
 * pairs the single forward play with a single reverse play; because ones is never reset, the pair
 * happens only once.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Button5 : MonoBehaviour
{
	public GameObject button;
	public GameObject brigerot;
	public float PressedHeight;
	public float ReleasedHeight;
	public float FirstMovement;
	public float SecondMovement;
	public float x;
	public float y;
	public float z;
	private UnityEngine.Object shownObject;
	public GameObject show;
	public Vector3 pos;
	public bool enter;
	private bool ones;
	private bool two;
	public CameraAnimation1 cutscene;
	private Animation[] anim;

	public Button5() : base()
	{
		PressedHeight = (float)-1.98107910;
		ReleasedHeight = (float)-0.204833984;
		FirstMovement = (float)972.892;
		SecondMovement = (float)903.4747;
		ones = true;
	}

	public virtual void Start()
	{
		pos = new Vector3(transform.position.x + x, transform.position.y + y, transform.position.z + z);
		shownObject = (GameObject)UnityEngine.Object.Instantiate(show, pos, transform.rotation);
		anim = brigerot.GetComponentsInChildren<Animation>();
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = PressedHeight;
		button.transform.localPosition = localPosition;
		if (other.gameObject.layer == 8)
		{
			if (ones)
			{
				ones = false;
				foreach (Animation animationComponent in anim)
				{
					animationComponent.Play();
				}
				enter = true;
				two = true;
			}
			UnityEngine.Object.Destroy(shownObject);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		Component[] anims;
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = ReleasedHeight;
		button.transform.localPosition = localPosition;
		if (two)
		{
			// Animations are fetched fresh here rather than taken from anim. Iterating an
			// Animation component yields its AnimationState entries, and each is set to speed -0.5
			// before Play.
			anims = brigerot.GetComponentsInChildren(typeof(Animation));
			foreach (Component animationComponent in anims)
			{
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(animationComponent);
				while (enumerator.MoveNext())
				{
					AnimationState animationState = (AnimationState)RuntimeServices.Coerce(enumerator.Current, typeof(AnimationState));
					animationState.speed = -0.5f;
					// Writes the changed state back through the UnityScript runtime helper for
					// this enumerator.
					UnityRuntimeServices.Update(enumerator, animationState);
				}
				((Animation)animationComponent).Play();
			}
			two = false;
		}
	}

	public virtual void Main()
	{
	}
}

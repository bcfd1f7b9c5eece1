/*
 * Button that starts a one-time animation on every Animation component under brigerot. Any
 * collider lowers the mesh to PressedHeight, but only objects on layer 8 play sound, start the
 * animations and set enter, which CameraAnimation1 and CarStartTrigger poll from Update. The ones
 * flag lets the animations and sound1 fire once per scene; later layer-8 entries only play sound.
 * Exit always restores ReleasedHeight.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Button3 : MonoBehaviour
{
	public GameObject button;
	public GameObject brigerot;
	public AudioClip sound;
	public AudioClip sound1;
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
	public CameraAnimation1 cutscene;
	public float animationspeed;
	private Animation[] anim;

	public Button3() : base()
	{
		PressedHeight = (float)-1.98107910;
		ReleasedHeight = (float)-0.204833984;
		FirstMovement = (float)972.892;
		SecondMovement = (float)903.4747;
		ones = true;
		animationspeed = 1;
	}

	public virtual void Start()
	{
		pos = new Vector3(transform.position.x + x, transform.position.y + y, transform.position.z + z);
		shownObject = (GameObject)UnityEngine.Object.Instantiate(show, pos, transform.rotation);
		// Volume is read from Blackbox once at Start, so later changes to the master setting do
		// not reach this audio source.
		audio.volume = Blackbox.gameSettingsMasterVolume;
		anim = brigerot.GetComponentsInChildren<Animation>();
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = PressedHeight;
		button.transform.localPosition = localPosition;
		if (other.gameObject.layer == 8)
		{
			audio.PlayOneShot(sound);
			if (ones)
			{
				ones = false;
				audio.PlayOneShot(sound1);
				foreach (Animation animationComponent in anim)
				{
					animationComponent.Play();
				}
				enter = true;
			}
			UnityEngine.Object.Destroy(shownObject);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = ReleasedHeight;
		button.transform.localPosition = localPosition;
	}

	public virtual void Main()
	{
	}
}

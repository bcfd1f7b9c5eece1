/*
 * Counts presses of a button and plays every Animation under brigerot once three presses have been
 * counted. Each counted press shows Textur[count] on screen for a short time through OnGUI. A
 * press is counted only while ones is true. OnTriggerExit rearms ones only if waitTimer, which
 * Update advances at twice real time, has passed 0.1, so at least 0.05 s must pass between rearms.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Button4 : MonoBehaviour
{
	public GameObject button;
	public GameObject brigerot;
	public int count;
	public float DisplayTimer;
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
	public float waitTimer;
	public UnityEngine.Texture2D[] Textur;
	public AudioClip impact;
	private bool showCountTexture;
	private Animation[] anim;

	public Button4() : base()
	{
		PressedHeight = (float)-1.98107910;
		ReleasedHeight = (float)-0.204833984;
		FirstMovement = (float)972.892;
		SecondMovement = (float)903.4747;
		ones = true;
	}

	public virtual void Start()
	{
		useGUILayout = false;
		pos = new Vector3(transform.position.x + x, transform.position.y + y, transform.position.z + z);
		shownObject = (GameObject)UnityEngine.Object.Instantiate(show, pos, transform.rotation);
		audio.volume = Blackbox.gameSettingsMasterVolume;
		anim = brigerot.GetComponentsInChildren<Animation>();
	}

	public virtual void Update()
	{
		waitTimer += 2 * Time.deltaTime;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = PressedHeight;
		button.transform.localPosition = localPosition;
		audio.PlayOneShot(impact);
		if (ones)
		{
			ones = false;
			count++;
			showCountTexture = true;
			// The marker is destroyed and the animations restarted on the third counted press and
			// on every counted press after it.
			if (count >= 3)
			{
				UnityEngine.Object.Destroy(shownObject);
				foreach (Animation animationComponent in anim)
				{
					animationComponent.Play();
				}
			}
			enter = true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		// Every counted press after the third raises count above 3, so exit clamps it back to 3.
		if (count > 3)
		{
			count = 3;
		}
		if (waitTimer > 0.1f)
		{
			ones = true;
			waitTimer = 0;
		}
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = ReleasedHeight;
		button.transform.localPosition = localPosition;
	}

	public virtual void OnGUI() => display();

	public virtual void display()
	{
		if (showCountTexture)
		{
			// DisplayTimer grows by 2*deltaTime on each OnGUI call. At one call per frame it
			// reaches 2 after about one second, and the block below then hides the texture and
			// resets the timer.
			GUI.Label(new Rect(Screen.width / 2, Screen.height / 2, 392, 335), Textur[count]);
			DisplayTimer += 2 * Time.deltaTime;
		}
		if (DisplayTimer >= 2)
		{
			DisplayTimer = 0;
			showCountTexture = false;
		}
	}

	public virtual void Main()
	{
	}
}

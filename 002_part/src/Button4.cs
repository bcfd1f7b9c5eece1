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
	private bool dis;
	private Animation[] anim;

	public Button4() : base()
	{
		PressedHeight = (float)-1.98107910;
		ReleasedHeight = (float)-0.204833984;
		FirstMovement = (float)972.892;
		SecondMovement = (float)903.4747;
		ones = (bool)true;
	}

	public virtual void Start()
	{
		useGUILayout = (bool)false;
		pos = new Vector3((float)(transform.position.x + x), (float)(transform.position.y + y), (float)(transform.position.z + z));
		shownObject = (GameObject)UnityEngine.Object.Instantiate(show, pos, transform.rotation);
		audio.volume = Blackbox.gameSettingsMasterVolume;
		anim = brigerot.GetComponentsInChildren<Animation>();
	}

	public virtual void Update()
	{
		waitTimer += (float)(2 * Time.deltaTime);
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = (float)PressedHeight;
		button.transform.localPosition = localPosition;
		audio.PlayOneShot(impact);
		if (ones)
		{
			ones = (bool)false;
			count++;
			dis = (bool)true;
			if (count >= 3)
			{
				UnityEngine.Object.Destroy(shownObject);
				foreach (Animation animationComponent in anim)
				{
					animationComponent.Play();
				}
			}
			enter = (bool)true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (count > 3)
		{
			count = (int)3;
		}
		if ((waitTimer > (float)0.100000001490116))
		{
			ones = (bool)true;
			waitTimer = (float)0;
		}
		Vector3 localPosition = button.transform.localPosition;
		localPosition.y = (float)ReleasedHeight;
		button.transform.localPosition = localPosition;
	}

	public virtual void OnGUI() => display();

	public virtual void display()
	{
		if (dis)
		{
			GUI.Label(new Rect((float)(Screen.width / 2), (float)(Screen.height / 2), (float)392, (float)335), (Texture)Textur[count]);
			DisplayTimer += (float)(2 * Time.deltaTime);
		}
		if ((DisplayTimer >= (float)2))
		{
			DisplayTimer = (float)0;
			dis = (bool)false;
		}
	}

	public virtual void Main()
	{
	}
}

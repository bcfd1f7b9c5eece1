/*
 * Spawns one of three prefabs the first time the shared playercoin value equals 1, 2 or 3. Each
 * new spawn is attached to the object named Body, found at start.
 */
using UnityEngine;



[System.Serializable]
public class Power_Booster_Medal : UnityEngine.MonoBehaviour
{
	public  GameObject Power1;
	public  GameObject Power2;
	public  GameObject Power3;
	public  GameObject paren;
	/// <summary>
	/// There is one flag per value, so each prefab is spawned at most once by this component.
	/// </summary>
	private bool ontri1;
	private bool ontri2;
	private bool ontri3;
	private GameObject powerbooster;
	public Power_Booster_Medal()
	{
		this.ontri1 = true;
		this.ontri2 = true;
		this.ontri3 = true;
	}

	public void Start()
	{
		this.paren = GameObject.Find("Body");
	}

	public void Update()
	{
		if (Blackbox.playercoin == 1 && this.ontri1)
		{
			this.powerbooster = ((GameObject) UnityEngine.Object.Instantiate(this.Power1,this.transform.position,this.transform.rotation));
			this.ontri1 = false;
		}
		if (Blackbox.playercoin == 2 && this.ontri2)
		{
			this.powerbooster = ((GameObject) UnityEngine.Object.Instantiate(this.Power2,this.transform.position,this.transform.rotation));
			this.ontri2 = false;
		}
		if (Blackbox.playercoin == 3 && this.ontri3)
		{
			this.powerbooster = ((GameObject) UnityEngine.Object.Instantiate(this.Power3,this.transform.position,this.transform.rotation));
			this.ontri3 = false;
		}
		// This runs in the same frame as a spawn, so the newest prefab is parented to Body as soon
		// as it appears.
		if (this.powerbooster)
			this.powerbooster.transform.parent = this.paren.transform;
	}
}

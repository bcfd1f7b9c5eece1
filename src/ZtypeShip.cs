/*
 * Moves a ship through a CharacterController from the horizontal and vertical input axes, plays
 * tilt animations on its MovieClip for the up and down keys, and spawns bullets no faster than
 * fireRate allows. OnStart must run first, because Update and OnDestroyed use the controller, clip
 * and start position it caches.
 */
using System;
using UnityEngine;
using Boo.Lang;
using pumpkin.tweener;
using pumpkin.display;
using pumpkin.swf;


/// <summary>
/// Controllable Spaceship class, handles player input ie. Moving ship or firing weapon
/// </summary>
[System.Serializable]
public class ZtypeShip : PumpkinBehaviour
{
	public CharacterController controller;
	public float moveSpeed = 10.0f;
	
	public GameObject bulletProjectile;
	public double lastFireTime;
	/// <summary>
	/// Minimum seconds between shots: canFire compares Time.time with lastFireTime, so 0.2 allows
	/// at most five bullets a second.
	/// </summary>
	private float fireRate = 0.2f;

	public int m_Health = 100;
	public Vector3 startPos;
	public MovieClip shipClip;
	public string currentShipDir;
	
	public override void OnStart()
	{
		controller = (CharacterController)GetComponent(typeof(CharacterController));
		shipClip =  ((MovieClipBehaviour)GetComponent(typeof(MovieClipBehaviour))).movieClip;
		startPos = transform.position;
	}
	
	public override void Update()
	{
		Vector3 dir = new Vector3(Input.GetAxis("Horizontal"), 0 , Input.GetAxis("Vertical"));

		if(Input.GetKey("up"))
		{
			shipClip.gotoAndPlay("tilt_up");
			currentShipDir = "up";
		}
		else if(Input.GetKey("down"))
		{
			shipClip.gotoAndPlay("tilt_down");
			currentShipDir = "down";
		}

		// Only the up tilt is stopped, back at frame 1, once it passes frame 15.
		if(currentShipDir == "up" && shipClip.currentFrame > 15)
			shipClip.gotoAndStop(1);

		controller.Move(dir * moveSpeed * Time.deltaTime);	
		
		// Both checks may call Fire in the same frame, but only the first can spawn a bullet,
		// because it updates lastFireTime.
		if(Input.GetKey("space")) Fire(true);
		if(Input.GetButton("Fire1")) Fire(true);

	}
	
	/// <summary>
	/// If not firing, spawn a bullet
	/// </summary>
	/// <param name="state">If set to <c>true</c> state.</param>
	public override void Fire(bool state)
	{
		if(state && canFire())
		{
			GameObject bullet = (GameObject)Instantiate(bulletProjectile);
			ZtypeBullet zType = bullet.AddComponent("ZtypeBullet") as ZtypeBullet;
			bullet.transform.position = transform.position + Vector3.right*2;
			lastFireTime = Time.time;
		}
	}
	
	public override bool canFire()
	{
		return (Time.time - lastFireTime >= this.fireRate);
	}
	
	public override void OnDestroyed()
	{
		SendMessageUpwards("PlayerDead"); //tell the game screen the player is dead
		GameObject fx = (GameObject)Instantiate(ZtypeApp.instance.shipExplodePrefab);
		fx.transform.position = transform.position - new Vector3(3,0,-3);
		transform.position = startPos;
	}
}

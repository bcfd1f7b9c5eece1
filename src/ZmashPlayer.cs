/*
 * Controls the player character each frame: keyboard axes move it through a CharacterController,
 * the mouse ray hit on a horizontal plane at the player's height sets the facing angle, and Fire1
 * spawns bullet prefabs at a limited rate. Legs and body are four child clips whose visibility and
 * frame are switched to show standing, walking, firing and facing. Damage lowers health and
 * triggers OnDie, which drops a skull and calls SetState with "Respawn" or "BackToMenu". The
 * RespawnStart, AddPlayerToGameStart and BackToMenuStart methods carry the names of those states;
 * the respawn path restores position, health, input and the collider.
 */
using System;
using pumpkin.events;
using pumpkin.geom;
using UnityEngine;
using pumpkin.display;
using pumpkin.tweener;
using pumpkin.filters;

[System.Serializable]
public class ZmashPlayer : PumpkinBehaviour
{
	//
	// Variables
	//
	public GameObject bulletProjectile;

	/// <summary>
	/// While true, the charAnim helpers that show living poses return early, so a dead player stays
	/// hidden.
	/// </summary>
	public bool isPlayerDead = false;

	public MovieClip rootMovieClip;

	/// movement
	public CharacterController controller;
	/// <summary>
	/// Units per second; OnUpdate scales the axis vector by this and Time.deltaTime.
	/// </summary>
	public float moveSpeed = 10f;

	// animation clips

	public MovieClip legsMc;
	public MovieClip legsStillMc;
	public MovieClip bodyMc;
	/// <summary>
	/// Both body clips sit on the same facing frame, and only visibility decides which one is seen.
	/// </summary>
	public MovieClip bodyFireMc;

	// rotation
	public float playerAngle = 0f;

	// firing
	public float fireRate = 0.25f;
	/// <summary>
	/// Time.time of the last shot. It starts at 0, so the first shot is allowed once Time.time
	/// reaches fireRate.
	/// </summary>
	double m_LastFireTime;


	/// Score
	public int score = 0;

	/// Lives
	public int lives = 3;

	/// Health
	public int health = 100;

	/// <summary>
	/// Set in OnDie and cleared in AddPlayerToGameStart.
	/// </summary>
	public bool playerRespawning;
	public bool playerInputEnabled = true;
	public GameObject deathSkull;




	public override void OnStart() {
		rootMovieClip = ((MovieClipBehaviour)GetComponent(typeof(MovieClipBehaviour))).movieClip;
		controller = (CharacterController)GetComponent(typeof(CharacterController));

		// retrieve lower clips
		legsMc = rootMovieClip.getChildByName<MovieClip>("legs");
		legsStillMc = rootMovieClip.getChildByName<MovieClip>("legs_still");
		bodyMc = rootMovieClip.getChildByName<MovieClip>("body");
		bodyFireMc = rootMovieClip.getChildByName<MovieClip>("body_fire");
		
		// Sets the starting pose: non-firing body and still legs.
		charAnimNotFiring();
		charAnimStandingStill();
	}


	public override void OnUpdate() {


		// player movement controls

		Vector3 movement = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));


			// player in game
			if (playerInputEnabled)
			{
				// fire
				if (Input.GetButton("Fire1") )
				{
					/// is mouse not over gui buttons at the bottom?
					if (Screen.height - Input.mousePosition.y > 80.0)
						Fire(true);
					else
						Fire(false);
				} 
				else
				{
					// Fire(false) runs every frame without the button, which restores the
					// non-firing body.
					Fire(false);
				}


				// movement
				if (playerInputEnabled)
				{
					controller.Move(movement * moveSpeed * Time.deltaTime);
					// setBodyDirection runs later in this frame and can set legsStillMc's frame
					// again, so while standing the still legs can end up following the aim rather
					// than the last movement.
					setLegDirection(movement);
				}

				/// retrieve the mouse position in the 3d world
				Vector3 mousePosition_3d = Vector3.zero;
				Plane groundPlane = new Plane();
				// The plane passes through the player's own position, so the aim point lies at the
				// player's height.
				groundPlane.SetNormalAndPosition(Vector3.up, gameObject.transform.position);
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				float dist = 0f;
				// hit +y positive? 
				if ( groundPlane.Raycast(ray, out dist) )
				{
					// If the ray misses the plane, the aim point stays at the world origin.
					mousePosition_3d = ray.GetPoint(dist);
				}

				// find out the direction from the player to the mouse position
				Vector3 direction = (mousePosition_3d - gameObject.transform.position);
				direction.y = 0;
				direction.Normalize();

				// find the angle based on the direction and a reference direction (on the X axis)
				Vector3 refVector = Vector3.left;
				// For a=(-1,0,0), the y of Cross(a, d) equals d.z, so the sign test below is
				// really whether the aim points toward +z.
				Vector3 normal = Vector3.Cross(refVector, direction);

				playerAngle = Vector3.Angle(refVector, direction);
				// Vector3.Angle only gives 0 to 180. Aiming toward +z gives 90 and stays 90, which
				// maps to body frame 1; aiming toward -z gives -90.
				playerAngle = (normal.y <= 0) ? -playerAngle : playerAngle;

				setBodyDirection( (float) Angle.normaliseAngleDeg( playerAngle ) );

				// playing
				if (movement.magnitude < 0.010f)
				{
					charAnimStandingStill();
				}
				else 
				{
					charAnimWalking();
				}
			}
	}
	
	public virtual bool canFire() {
		// With fireRate 0.25, shots are at least 0.25 s apart, which is at most four per second
		// while the button is held.
		if (Time.time - m_LastFireTime >= fireRate) {
			return true;
		} else
			return false; // rate limiting
	}
	
	public virtual void Fire(bool state) {

		if (state == true && canFire()) {
			// firing

			charAnimIsFiring();
				
			/// spawn projectile
			GameObject go = (GameObject) Instantiate (bulletProjectile);
			ZmashBullet projectile = (ZmashBullet)go.GetComponent(typeof(ZmashBullet));


			/// direction
			///
			/// the angle of the sight/cursor is the ANGLE
			///

			Angle bulletAngle = new Angle( 360 - playerAngle + 180 );

			// set the go position
			projectile.transform.position = transform.position;
			
			// set the go direction
			projectile.transform.position += bulletAngle.projectPointVector3XZ(1.22f) - new Vector3(0, 0, 0.1f); // 1.22
			// The offset above starts the bullet 1.22 units out along its direction and 0.1 to -z,
			// while dir gets the unit-length projection.
			projectile.dir = bulletAngle.projectPointVector3XZ(1f);

			projectile.transform.localEulerAngles = new Vector3( 90, 360 - bulletAngle.degrees, 0 );

			// rate limiting
			m_LastFireTime = Time.time;

		} else {
			// not firing
			charAnimNotFiring();
		}
	}

	public virtual void charAnimIsFiring() {
		if (isPlayerDead)
			return;
		bodyFireMc.visible = true;
		bodyMc.visible = false;
	}

	public virtual void charAnimNotFiring() {
		if (isPlayerDead)
			return;
		bodyFireMc.visible = false;
		bodyMc.visible = true;
	}

	public virtual void OnDamage(float damageAmount) {
		// Once health is at or below zero, further hits are ignored until AddPlayerToGameStart
		// sets it back to 100.
		if (health <= 0)
			return;
		// The float damage is truncated when cast back to int; with the zombie's 10 per hit, 100
		// health lasts exactly 10 hits.
		health = (int) (health-damageAmount);
		if (health <= 0)
		{
			// OnDie runs through SendMessage before the blood below is spawned, so a killing hit
			// still leaves blood.
			SendMessage("OnDie");
		}
		
		GameObject blood = (GameObject) Instantiate (ZmashApp.instance.bloodSplatPrefab);
		blood.transform.position = transform.position;
	}

	public virtual void OnDie() {
		lives--;
		isPlayerDead = true;
		playerRespawning = true;
		playerInputEnabled = false;
		charAnimDead();
		// Fire(false) calls charAnimNotFiring, which returns early because isPlayerDead is already
		// true, so the body clips stay hidden.
		Fire(false);

		// spawn death skull

		deathSkull = (GameObject) Instantiate (ZmashApp.instance.deathSkullPrefab);
		deathSkull.transform.position = gameObject.transform.position;
	
		// respawn or back to menu?

		if (lives <= 0)
			SetState("BackToMenu", 3);
		else
		{
			SetState("Respawn");
			// The collider stays off until AddPlayerToGameStart turns it back on.
			collider.enabled = false;
		}
	}

	public virtual void charAnimStandingStill() {

		if (isPlayerDead)
			return;

		legsStillMc.visible = true;
		// Stops the still-legs clip so it shows only the frame chosen by the direction setters.
		legsStillMc.stop();
		legsMc.visible = false;
	}

	public virtual void charAnimWalking() {

		if (isPlayerDead)
			return;

		legsStillMc.visible = false;
		legsMc.visible = true;
	}


	public virtual void charAnimDead() {
		// Hides all four clips with no dead-check, since it is the dead pose itself.
		legsStillMc.visible = false;
		legsMc.visible = false;
		bodyMc.visible = false;
		bodyFireMc.visible = false;
	}

	public virtual void setBodyDirection(float ang) {

		int normAngle = (int) ang;
		
		// The float angle is truncated to int before these range tests; for example 89.9 becomes
		// 89, which falls in frame 1's range (over 67.5 and under 112.5).
		if (normAngle >= 0 && normAngle < 360.0 )
		{
			if ( normAngle < ( 0 + 22.5f ) ) {

				// Body frames 7 and 8 have no matching still-legs frame, so the legs use frame 6
				// in these sectors.
				bodyMc.gotoAndStop(7);
				bodyFireMc.gotoAndStop(7);

				legsStillMc.gotoAndStop(6);
			}
			else if ( normAngle >= 337  && normAngle < 359 ) {

				bodyMc.gotoAndStop(7);
				bodyFireMc.gotoAndStop(7);
				
				legsStillMc.gotoAndStop(6);
			}
			else if ( normAngle > ( 0 + 22.5f ) && normAngle < ( 45f + 22.5f ) ) {

				bodyMc.gotoAndStop(8);
				bodyFireMc.gotoAndStop(8);

				legsStillMc.gotoAndStop(6);
			}
			else if ( normAngle > ( 45f + 22.5f ) && normAngle < ( 90f + 22.5f ) ) {

				bodyMc.gotoAndStop(1 );
				bodyFireMc.gotoAndStop(1 );

				legsStillMc.gotoAndStop(1 );
			}
			else if ( normAngle > ( 90f + 22.5f ) && normAngle < ( 135f + 22.5f ) ) {

				bodyMc.gotoAndStop(2);
				bodyFireMc.gotoAndStop(2);

				legsStillMc.gotoAndStop(2);
			}
			else if ( normAngle > ( 135f + 22.5f ) && normAngle < ( 180f + 22.5f ) ) {

				bodyMc.gotoAndStop(3);
				bodyFireMc.gotoAndStop(3);

				legsStillMc.gotoAndStop(3);
			}
			else if ( normAngle > ( 180f + 22.5f ) && normAngle < ( 225f + 22.5f ) ) {

				bodyMc.gotoAndStop(4);
				bodyFireMc.gotoAndStop(4);

				legsStillMc.gotoAndStop(4);
			}
			else if ( normAngle > ( 225f + 22.5f ) && normAngle < ( 270f + 22.5f ) ) {

				bodyMc.gotoAndStop(5);
				bodyFireMc.gotoAndStop(5);

				legsStillMc.gotoAndStop(5);
			}
			else if ( normAngle > ( 270f + 22.5f ) && normAngle < ( 315f + 22.5f ) ) {

				bodyMc.gotoAndStop(6);
				bodyFireMc.gotoAndStop(6);

				legsStillMc.gotoAndStop(6);
			}
		}
	}

	public virtual void setLegDirection(Vector3 dir) {

		// Compares the raw axis values, so any negative z picks frame 4 whatever x is, and a zero
		// vector falls through to the final branch (frame 1).
		if (dir.z > 0 && dir.x == 0)
		{
			// right up top
			legsMc.gotoAndStop(1);
			legsStillMc.gotoAndStop(1);
		}
		else if (dir.z > 0 && dir.x > 0)
		{
			// right up bottom
			legsMc. gotoAndStop(2);
			legsStillMc.gotoAndStop(2);
		}
		else if (dir.z == 0 && dir.x > 0)
		{
			// right botton
			legsMc.gotoAndStop(3);
			legsStillMc.gotoAndStop(3);
		}
		else if (dir.z > 0 && dir.x < 0)
		{
			// left bottom top
			legsMc.gotoAndStop(6);
			legsStillMc.gotoAndStop(6);
		}
		else if (dir.z == 0 && dir.x < 0)
		{
			// left bottom
			legsMc.gotoAndStop(5);
			legsStillMc.gotoAndStop(5);
		}
		else if (dir.z < 0)
		{
			// bottom
			legsMc.gotoAndStop(4);
			legsStillMc.gotoAndStop(4);
		}
		else
		{
			legsMc.gotoAndStop(1);
			legsStillMc.gotoAndStop(1);
		}
	}

	public virtual void RespawnStart() {
		// Calls SetState with "AddPlayerToGame" and 2; AddPlayerToGameStart is the matching method
		// below.
		SetState("AddPlayerToGame", 2f);
	}

	public virtual void AddPlayerToGameStart() {

		Destroy(deathSkull);
		deathSkull = null;

		
		playerRespawning = false;

		charAnimStandingStill();
		// player/alien in game

		gameObject.transform.position = GameObject.Find("PlayerSpawn").transform.position;

		// init health
		health = 100;

		// collidable again
		playerInputEnabled = true;
		// The collider, input and isPlayerDead are restored only after the player has been moved
		// to the spawn point.
		collider.enabled = true;
		isPlayerDead = false;
	}

	public virtual void BackToMenuStart() {

		playerInputEnabled = false;
		if (deathSkull != null)
			Destroy( deathSkull );
		// Hands control back through a "backToMenu" message to the GameObject named "GameScreen".
		GameObject.Find("GameScreen").SendMessage("backToMenu");
	}
}

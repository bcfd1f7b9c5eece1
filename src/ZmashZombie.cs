/*
 * Drives one zombie by a named-state loop: FollowPlayer steers toward the "Player" object,
 * AttackPlayer sends it 10 damage per attack, and Stuck, FindTarget and MoveTo re-acquire the
 * target. The state updates only choose m_MoveToPos; FixedUpdate turns that into a rigidbody
 * velocity and a facing angle, and OnUpdate maps the angle to one of eight frames on the walk and
 * attack clips. Damage subtracts from m_Health, and at zero or below the zombie destroys itself
 * and adds 100 to the player's score.
 */
using System;
using UnityEngine;
using pumpkin.events;
using pumpkin.geom;
using pumpkin.tweener;
using pumpkin.display;

[System.Serializable]
public class ZmashZombie : PumpkinBehaviour {
	public MovieClip rootMovieClip;
		
	// animation clips
	public MovieClip bodyMc;
	public MovieClip bodyAttackMc;
	/// <summary>
	/// Both settings feed only the random-offset blend in FollowPlayerUpdate; roamRandomnessSpeed
	/// is the lerp gain per second.
	/// </summary>
	public float roamRandomness = 0.20f;
	public float roamRandomnessSpeed = 0.3f;
	/// <summary>
	/// Within this distance FollowPlayerUpdate switches to attacking; AttackPlayerUpdate lets it go
	/// only beyond attackRadius + 0.15.
	/// </summary>
	public float attackRadius = 0.1f;

	// rotation
	public float zombieAngle = 0f;
	public GameObject m_Target;
	public float m_Health = 100f;
	/// <summary>
	/// World point that FixedUpdate steers toward. It starts at the origin until a state update
	/// sets it.
	/// </summary>
	public Vector3 m_MoveToPos;
	public float m_MoveToSpeed;
	public Vector3 m_MoveVec;
	public float m_speed = 5f;
	public Vector3 m_MoveRandOffset = new Vector3();
	/// <summary>
	/// At 1 the random-offset blend is inactive; values below 1 make FollowPlayerUpdate walk the
	/// target toward the offset point.
	/// </summary>
	public float m_MoveToRandLerp = 1;

	public override void OnStart() {

		rootMovieClip = ((MovieClipBehaviour)GetComponent(typeof(MovieClipBehaviour))).movieClip;

		// retrieve lower clips
		bodyMc = rootMovieClip.getChildByName<MovieClip>("walk");
		bodyAttackMc = rootMovieClip.getChildByName<MovieClip>("attack");

		// get target
		m_Target = GameObject.Find("Player");

		SetState("FollowPlayer");
	}


	public override void OnUpdate () {
		// Adding 180 lines the zombie's angle up with the player's frame layout. Moving toward +z
		// gives zombieAngle -90, so 90 is passed, which is frame 1.
		setBodyDirection( (int) Angle.normaliseAngleDeg( zombieAngle + 180 ) );
	}

	public virtual void FixedUpdate() {

		// Runs every physics step regardless of state, so the zombie keeps heading to the last
		// m_MoveToPos.
		moveTowardsPos( m_MoveToPos, m_MoveToSpeed );

	}
	
	public virtual void OnDamage(float damageAmount) {
		
		if (m_Health <= 0)
			return;

		// The health check and OnDie come before the TakeDamage state, so a killing hit still
		// switches state on an object already marked for destruction.
		m_Health -= damageAmount;
		
		if (m_Health <= 0)
		{
			SendMessage("OnDie");
		}
		
		SetState("TakeDamage");
		
		GameObject blood = (GameObject) Instantiate (ZmashApp.instance.bloodSplatPrefab);
		blood.transform.position = transform.position;
	}

	public virtual void moveTowardsPos(Vector3 pos, float speed) {
		//Move Towards Our Next Point
		m_MoveVec.x = pos.x - transform.position.x;
		// Only x and z are compared, so height differences never affect the heading.
		m_MoveVec.z = pos.z - transform.position.z;

		//Normalize The Movement Vector
		m_MoveVec = (m_MoveVec.normalized);

		//Lerp the speed based on the curve
		speed =  m_speed;
		
		//Move the object by the speed
		rigidbody.velocity = m_MoveVec * speed;
		//Rotate the object
		zombieAngle = (float) (System.Math.Atan2(m_MoveVec.x, m_MoveVec.z) * 180 / System.Math.PI - 90);
	}


	public virtual void OnDie() {
		
		GameObject blood = (GameObject) Instantiate (ZmashApp.instance.bloodSplatPrefab);
		blood.transform.position = gameObject.transform.position;

		Destroy(gameObject);
		
		// add 100 points
		ZmashApp.instance.player.score += 100;
		
	}

	public virtual void charAttacking() {
		bodyAttackMc.visible = true;
		bodyMc.visible = false;
	}

	public virtual void charNotAttacking() {
		bodyAttackMc.visible = false;
		bodyMc.visible = true;
	}


	public virtual void setBodyDirection(int normAngle)
	{
		int currentFrame = 1;
		// Same eight 45-degree sectors as the player's setBodyDirection. Any angle that matches
		// none of them keeps the default frame 1.
		if (normAngle >= 0 && normAngle < ( 0 + 22.5f ) ) {
			// 0º
			currentFrame = 7;
			}
		else if ( normAngle >= 337  && normAngle < 360 ) {
			// 0º
			currentFrame = 7;
			}
		else if ( normAngle > ( 0 + 22.5f ) && normAngle < ( 45f + 22.5f ) ) {
			// 45º
			currentFrame = 8;
			}
		else if ( normAngle > ( 45f + 22.5f ) && normAngle < ( 90f + 22.5f ) ) {
			// 90º
			currentFrame = 1;
			}
		else if ( normAngle > ( 90f + 22.5f ) && normAngle < ( 135f + 22.5f ) ) {
			// 135º
			currentFrame = 2;
			}
		else if ( normAngle > ( 135f + 22.5f ) && normAngle < ( 180f + 22.5f ) ) {
			// 180º
			currentFrame = 3;
			}
		else if ( normAngle > ( 180f + 22.5f ) && normAngle < ( 225f + 22.5f ) ) {
			// 225º
			currentFrame = 4;
			}
		else if ( normAngle > ( 225f + 22.5f ) && normAngle < ( 270f + 22.5f ) ) {
			// 270º
			currentFrame = 5;
			}
		else if ( normAngle > ( 270f + 22.5f ) && normAngle < ( 315f + 22.5f ) ) {
			// 315º
			currentFrame = 6;
			}

		bodyMc.gotoAndStop( currentFrame );
		bodyAttackMc.gotoAndStop( currentFrame );
	}


	public virtual void TakeDamageStart() {
		
		// Calls SetState with "AttackPlayer" and 1.
		SetState("AttackPlayer", 1);

		GameObject blood = (GameObject) Instantiate (ZmashApp.instance.bloodSplatPrefab);
		blood.transform.position = gameObject.transform.position;
	}


	public virtual void FollowPlayerStart() {
		charNotAttacking();
	}

	public virtual void FollowPlayerUpdate() {
		

		// kill target?
		if (m_Target == null)
		{
			SetState("FindTarget");
			return;
		}

		var target_pos = m_Target.transform.position;

		// handle movement randomness
		if (m_MoveRandOffset != Vector3.zero && m_MoveToRandLerp < 1) {
			m_MoveToRandLerp += Time.deltaTime * roamRandomnessSpeed;
			var target_pos_rand = target_pos + m_MoveRandOffset;
			target_pos = Vector3.Lerp( m_Target.transform.position, target_pos_rand, m_MoveToRandLerp );
			
			// target pos cleanup
			if ( (target_pos - transform.position).magnitude <= attackRadius )
			{
				// If the offset point is already within attack range, the blend is ended and the
				// zombie heads straight for the player.
				m_MoveToRandLerp = 1;
				target_pos = m_Target.transform.position;
			}
		}

		// within attack range?
		if ((transform.position - m_Target.transform.position).magnitude <= attackRadius - 0f) {
			// attack
			SetState("AttackPlayer", 0);
		} 
		else if ( isLocal ) {

			// not within range
			
			m_MoveToPos = target_pos;
			
			// handle stuck
			if (rigidbody.velocity.magnitude < 0.0340203f && GetStateTime() > 1)
			{
				Debug.Log ("ZOMBIE STUCK = " + name);
				SetState("Stuck");
			}
			
		}
	}

	public virtual void StuckStart() {
		SetState("FindTarget");
	}

	// FindTarget: take the player as the target again and hunt it.
	public virtual void FindTargetStart() {
		m_Target = GameObject.Find("Player");
		SetState("FollowPlayer");
	}
	
	
	public virtual void AttackPlayerStart() {
		if (m_Target != null)
		{
			// The 0.015 margin keeps a zombie that has just entered attack range from bouncing
			// straight back to following.
			if ((transform.position - m_Target.transform.position).magnitude > attackRadius + 0.015f)
				SetState("FollowPlayer", 1);
		}
	}
		
		public virtual void AttackPlayerUpdate() {

			if (m_Target == null)
				return;

			var target_pos = m_Target.transform.position;

			// not within range
			if ((transform.position - target_pos).magnitude > attackRadius + 0.15f) {
				SetState("FollowPlayer", 0.1f);
			} else {

				// attack
				charAttacking();

				var damageAmount = 10f;

				// m_Target is re-checked right before the message is sent.
				if( m_Target != null )
					m_Target.SendMessage("OnDamage", damageAmount);

				// reset attack state after 1 second
				UpdateSleep( 1f );
			}
		}

	public virtual void MoveToUpdate() {
		
		// !m_Target uses Unity's object test, which is also true for a destroyed target. After 3
		// seconds in this state the target is looked up again.
		if (GetStateTime() > 3 || !m_Target) {
			SetState("FindTarget");
			return;
		}

		var target_pos = m_Target.transform.position;
			

			// Only the target fields are set here; FixedUpdate performs the actual move.
			m_MoveToSpeed = m_speed;
			m_MoveToPos = target_pos;
	}
}

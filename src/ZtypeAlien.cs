/*
 * Moves an alien left at 9 units per second while it bobs along z around its spawn z. Each hit
 * pushes it slightly right. Death notifies its parents, spawns an explosion and destroys the
 * alien.
 */
using System;
using UnityEngine;
	
[System.Serializable]
public class ZtypeAlien : PumpkinBehaviour
{
	public float m_Health = 100.0f;
	public Vector3 m_OriginalPosition;
	public GameObject m_Target;
	public float m_TimingOffset;

	public override void OnStart()
	{
		m_OriginalPosition = transform.position;
		m_Target = GameObject.Find("player");
		// A random phase from 0 to π/2 keeps aliens spawned together from bobbing in step.
		m_TimingOffset =  UnityEngine.Random.value * (Mathf.PI/2);
	}

	public override void FixedUpdate()
	{
		transform.Translate (Vector3.left * Time.deltaTime * 9) ;	

		// The sine has amplitude 3 and rate 2, so z swings ±3 every π seconds.
		float oscillate = m_OriginalPosition.z + Mathf.Sin((Time.time + m_TimingOffset)*2) * 3;
		Vector3 pos = transform.position;
		pos.z = oscillate;
		transform.position = pos;

	}

	public override void OnDamage(float damageAmount)
	{
		if(m_Health == 0) return;

		if(gameObject)
		{
			transform.position = transform.position + Vector3.right * 0.35f;
		}

		m_Health -= damageAmount ;
		if(m_Health <= 0)
		{
			SendMessageUpwards("AlienDead");
			GameObject fx = (GameObject)Instantiate(ZtypeApp.instance.alienExplodePrefab);
			fx.transform.position = transform.position ;
			gameObject.active = false;
			Destroy(gameObject);
		}
	}

	public override void OnTriggerEnter( Collider r)
	{
		// Anything other than bullets, bounds or aliens gets OnDestroyed, and the alien is
		// removed.
		if( r.tag == "bullet" || r.tag == "bounds" || r.tag == "alien"){ return; }
		r.SendMessage("OnDestroyed");
		Destroy(gameObject);			 
	}
	
}

using System;
using UnityEngine;

[System.Serializable]
public class ZtypeBullet : MonoBehaviour {

	public int damageAmount = 25;
	public float speed = 10.0f;
	public Vector3 dir;

	/// <summary>
	/// Destroy Bullets after 2 seconds if they haven't collided
	/// </summary>
	public virtual void Start()
	{
		if(gameObject){ Destroy(gameObject, 2); }	
	}

	
	/// <summary>
	/// Force Bullets forward
	/// </summary>
	public virtual void Update()
	{
		gameObject.transform.position = transform.position + Vector3.right*speed*Time.deltaTime;
	}

	/// <summary>
	/// Collision code
	/// </summary>
	/// <param name="r">R.</param>
	public virtual void OnTriggerEnter( Collider r)
	{
		if( r.tag == "player" || r.tag == "bullet" || r.tag == "bounds"){ return; }
		
		GameObject fx = (GameObject)Instantiate(ZtypeApp.instance.bulletImpactPrefab); //show the flash at the point of impact
		fx.transform.position = transform.position + new Vector3(0,0,2);
		r.gameObject.SendMessage("OnDamage", damageAmount, SendMessageOptions.DontRequireReceiver); //send OnDamage method to the object we hit
		Destroy(gameObject);
	}
	


}

/*
 * Rolls a ball forward once the car hits it, then hands control back and releases a bridge. While
 * the ball rolls, car control stays locked and car speed is held at zero. The camera follows the
 * ball until the ball is 250 units past its start, then it switches to target.
 */
using UnityEngine;

[System.Serializable]
public class Sphere_Ball : MonoBehaviour
{
	bool anim;
	public Brige_Holder brige;
	Vector3 pos;
	public CameraFollowing cam;
	public Transform target;
	public object targettemp;
	public Brige_rot_Down brig;
	float startZ;
	/// <summary>
	/// Units per second along Z, and also degrees per second of spin.
	/// </summary>
	int rollSpeed=20;
	bool cameraSwitchPending=true;
	
	public void Start ()
	{
		startZ=transform.position.z;
		targettemp=cam.target;
	}
	
	public void OnCollisionEnter (Collision other)
	{
		if(other.gameObject.layer==8)
		{
		audio.Play ();
		anim=true;	
		Blackbox.gameplayCarControl=1;
		if(cam)
		cam.target=transform;
		}
	}
	public void Update ()
	{
		if(anim)
		{
			transform.Rotate(rollSpeed*Time.deltaTime,0,0);
			pos.x=transform.position.x;
			pos.y=transform.position.y;
			pos.z=transform.position.z+rollSpeed*Time.deltaTime;
			Blackbox.gameplayCarControl=1;
			Blackbox.uni_carspeed=0;
			transform.position=pos;
		}
		// Thresholds are distances from the starting Z: 200 releases the bridge and doubles the
		// speed, 250 switches the camera, 260 returns control, and 600 stops the roll.
		if(transform.position.z>=startZ+200)
		{
			brige.objectsleep=false;
			brig.one=true;
			rollSpeed=40;
		}
			// This runs after the rolling block, so the 0 set here wins over the 1 written earlier
			// in the same frame.
			if(transform.position.z>=startZ+260)
		{
			Blackbox.gameplayCarControl=0;
		}
		if(transform.position.z>=startZ+600)
		{
			anim=false;	
		}
		if(transform.position.z>=startZ+250&&cameraSwitchPending)
		{
			if(cam)
		cam.target=target;
		cameraSwitchPending=false;
		}
	
	}
}

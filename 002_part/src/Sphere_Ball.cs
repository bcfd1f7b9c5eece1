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
	float temp;
	int tempspeed=20;
	bool ones=true;
	
	public void Start ()
	{
		temp=transform.position.z;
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
			transform.Rotate(tempspeed*Time.deltaTime,0,0);
			pos.x=transform.position.x;
			pos.y=transform.position.y;
			pos.z=transform.position.z+tempspeed*Time.deltaTime;
			Blackbox.gameplayCarControl=1;
			Blackbox.uni_carspeed=0;
			transform.position=pos;
		}
		if(transform.position.z>=temp+200)
		{
			brige.objectsleep=false;
			brig.one=true;
			tempspeed=40;
		}
			if(transform.position.z>=temp+260)
		{
			Blackbox.gameplayCarControl=0;
		}
		if(transform.position.z>=temp+600)
		{
			anim=false;	
		}
		if(transform.position.z>=temp+250&&ones)
		{
			if(cam)
		cam.target=target;
		ones=false;
		}
	
	}
}

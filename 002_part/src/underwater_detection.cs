using UnityEngine;
using System.Collections;

[System.Serializable]
public class underwater_detection : MonoBehaviour
{
	public AudioClip win;
	float b=2.0f;
	private	bool ones=false;
	private	bool oness=true;
	object temp;
	public SnowVisibility snowEffect;
	
	private Car car;
	private Rigidbody carRigid;
	private float highestVelocity;
	
	public void Start ()
	{
		car = FindObjectOfType(typeof(Car)) as Car;
		if (car)
			carRigid = car.GetComponent(typeof(Rigidbody)) as Rigidbody;
		if (snowEffect)
			snowEffect.display = true;
		audio.volume = Blackbox.gameSettingsMasterVolume;
	}
	
	public void OnTriggerStay (Collider other)
	{
		if(other.gameObject.layer==8)
		{	Blackbox.setUniCameraBlur(1);
			if(snowEffect)
				snowEffect.display=false;
		}
		if(!ones)
			ones=true;
	}
	
	public void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.layer==8&&oness)
		{
		oness=false;
		if(Blackbox.getUniCameraBlur()==0&&car)
			car.setSurfaceFXWaterEnabled(false,false);
		Blackbox.setUniCameraBlur(1);
		StartCoroutine(playsound());
		if(snowEffect)
				snowEffect.display=true;
		}
		
	}
	
	public void OnTriggerExit (Collider other)
	{
		audio.Stop();
		if (other.gameObject.layer==8)
		{	ones=false;
			Blackbox.setUniCameraBlur(0);
			if(snowEffect)
				snowEffect.display=true;
		}
	}
	
	public IEnumerator playsound ()
	{	
		if(!Blackbox.gamePlayPlayerIsStuck)
		{
			if(!ones)
			{
				ones=true;
				
				if (carRigid) {
					highestVelocity = Mathf.Max(Mathf.Abs(carRigid.velocity.z), Mathf.Max(Mathf.Abs(carRigid.velocity.x), Mathf.Abs(carRigid.velocity.y)));
					audio.volume = highestVelocity/300;
				}
				
				audio.PlayOneShot(win);
				b=0;
				yield return new WaitForSeconds(1);
			}
	    b+=2*Time.deltaTime;
		}
	}
}

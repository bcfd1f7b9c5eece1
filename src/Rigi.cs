/*
 * Starts a bridge animation once a layer 8 object enters this trigger. It also clears objectsleep
 * on ten bridge holders in order as elapsedTime passes whole seconds. elapsedTime is public and is
 * not advanced in this class.
 */
using UnityEngine;

[System.Serializable]
public class Rigi : MonoBehaviour
{
	public bool enablerigid = false;
	public Brige_Holder brige1;
	public Brige_Holder brige2;
	public Brige_Holder brige3;
	public Brige_Holder brige4;
	public Brige_Holder brige5;
	public Brige_Holder brige6;
	public Brige_Holder brige7;
	public Brige_Holder brige8;
	public Brige_Holder brige9;
	public Brige_Holder brige10;
	public float elapsedTime;
	private float speed;


	public Rigi() {
		speed = 3;
	}

	public virtual void OnTriggerEnter( Collider other  )  {
		if (other.gameObject.layer == 8) 
		{
			enablerigid = true;
		}
	}

	public virtual void FixedUpdate()  {
		// Nothing runs while time is stopped, such as at a time scale of 0.
		if (Time.timeScale > 0) 
		{
			// enablerigid is never cleared here, so after entry the animation is set to speed 1.8
			// and played again on every physics step.
			if (enablerigid) 
			{
				animation["Level4_BrigeAnimation1"].speed = 1.8f;
				animation.Play("Level4_BrigeAnimation1");
			}
			// The thresholds are cumulative: an elapsedTime of 3.5, for example, clears
			// objectsleep on brige1, brige2 and brige3. These references are not null-checked, so
			// each must be assigned by the time its threshold is reached.
			if (elapsedTime >= 1) 
			{
				brige1.objectsleep = false;
			}
			if (elapsedTime >= 2) 
			{
				brige2.objectsleep = false;
			}
			if (elapsedTime >= 3) 
			{
				brige3.objectsleep = false;
			}
			if (elapsedTime >= 4) 
			{
				brige4.objectsleep = false;
			}
			if (elapsedTime >= 5) 
			{
				brige5.objectsleep = false;
			}
			if (elapsedTime >= 6) 
			{
				brige6.objectsleep = false;
			}
			if (elapsedTime >= 7) 
			{
				brige7.objectsleep = false;
			}
			if (elapsedTime >= 8) 
			{
				brige8.objectsleep = false;
			}
			if (elapsedTime >= 9) 
			{
				brige9.objectsleep = false;
			}
			if (elapsedTime >= 10) 
			{
				brige10.objectsleep = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Starts a bridge animation at speed 7 once a layer 8 object enters this trigger, and sets
 * objectsleep to true on up to nine bridge parts as the public tim value passes each whole second.
 * tim is not advanced in this class.
 */
using UnityEngine;

[System.Serializable]
public class Rigi1 : MonoBehaviour
{
	public bool enablerigid = false;
	public Brige1 brige1;
	public Brige1 brige2;
	public Brige1 brige3;
	public Brige1 brige4;
	public Brige1 brige5;
	public Brige1 brige6;
	public Brige1 brige7;
	public Brige1 brige8;
	public Brige1 brige9;
	public float tim;
	private float speed;


	public Rigi1() {
		speed = 3;
	}

	public virtual void OnTriggerEnter( Collider other  )  {
		if (other.gameObject.layer == 8) 
		{
			enablerigid = true;
		}
	}

	public virtual void FixedUpdate()  {
		if (Time.timeScale > 0) 
		{
			// enablerigid stays true after entry, so the animation is set to speed 7 and played
			// again on every physics step.
			if (enablerigid) 
			{
				animation["Level16_brigeAnimation2"].speed = 7.0f;
				animation.Play("Level16_brigeAnimation2");
			}
			// Each part is checked before use, so unassigned or destroyed parts are skipped. For
			// example, a tim of 4.2 sets objectsleep on brige1 to brige4.
			if (tim >= 1 && brige1) 
			{
				brige1.objectsleep = true;
			}
			if (tim >= 2 && brige2) 
			{
				brige2.objectsleep = true;
			}
			if (tim >= 3 && brige3) 
			{
				brige3.objectsleep = true;
			}
			if (tim >= 4 && brige4) 
			{
				brige4.objectsleep = true;
			}
			if (tim >= 5 && brige5) 
			{
				brige5.objectsleep = true;
			}
			if (tim >= 6 && brige6) 
			{
				brige6.objectsleep = true;
			}
			if (tim >= 7 && brige7) 
			{
				brige7.objectsleep = true;
			}
			if (tim >= 8 && brige8) 
			{
				brige8.objectsleep = true;
			}
			if (tim >= 9 && brige9) 
			{
				brige9.objectsleep = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}

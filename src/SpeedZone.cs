/*
 * Slows the car inside this trigger and restores it on exit. Start captures the car's motor speed
 * and max motor speed, so car must be assigned by then; otherwise the casts in OnTriggerExit fail.
 */
using UnityEngine;

[System.Serializable]
public class SpeedZone : MonoBehaviour
{
	public Car car;
	private object carmotorspeed;
	private object carmaxmotorspeed;

	public SpeedZone() {
	}
	public virtual void Start()  {
		if (car) 
		{
			carmotorspeed = car.motorSpeed;
			carmaxmotorspeed = car.maxMotorSpeed;
		}
	}

	public virtual void OnTriggerEnter( Collider other  )  {
		if (other.gameObject.layer == 8) 
		{
			// Only speeds above 10 are cut, by 60, then clamped at 0. For example, 50 gives -10,
			// which becomes 0, while 8 is left unchanged.
			if (car.motorSpeed > 10) 
			{
				car.motorSpeed = car.motorSpeed - 60;
			}
			if (car.motorSpeed <= 0) 
			{
				car.motorSpeed = 0;
			}
			// The max speed drops by 3 per entry and is clamped at 0.
			if (car.maxMotorSpeed >= 1) 
			{
				car.maxMotorSpeed = car.maxMotorSpeed - 3;
			}
			if (car.maxMotorSpeed <= 0) 
			{
				car.maxMotorSpeed = 0;
			}
		}
	}

	public virtual void OnTriggerExit( Collider other  )  {
		if (other.gameObject.layer == 8) 
		{
			// Exit restores the values captured in Start, not the values from before this entry.
			car.motorSpeed = (float) carmotorspeed;
			car.maxMotorSpeed = (float) carmaxmotorspeed;
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Slows the car while it sits in icy water and flags its entry and exit. Start finds the car and
 * tightens the slowdown factor. OnTriggerEnter and OnTriggerExit toggle the car's icy-water state
 * for layer 8 colliders. OnTriggerStay multiplies motor speed by the factor on physics steps in
 * frames whose counter is a multiple of 3.
 */
using UnityEngine;

[System.Serializable]
public class UnderwaterCarAffecter : MonoBehaviour
{

	private Car car;
	object carmotorspeedOrg;
	object carmaxmotorspeed;
	public bool slowdownCar=true;
	int ticks;
	public float slowDownToPercentage=0.988f;
	
	public void Start ()
	{
		if (car) {
			carmotorspeedOrg = car.motorSpeed;
			carmaxmotorspeed = car.maxMotorSpeed;
		}
		if (!car) {
			car = FindObjectOfType(typeof(Car)) as Car;
			carmotorspeedOrg = car.motorSpeed;
			carmaxmotorspeed = car.maxMotorSpeed;
		}
		// Max(x, x+0.006) is always x+0.006, capped at 0.998. The default 0.988 becomes 0.994.
		slowDownToPercentage = Mathf.Min( 0.998f, Mathf.Max( slowDownToPercentage, slowDownToPercentage + (0.006f) ) );
	}

	public void OnTriggerEnter (Collider other)
	{
		if (!enabled) {
			return ;
		}

		if (other.gameObject.layer == 8) {
			if (!Blackbox.gamePlayPlayerIsStuck) {
				car.setPlayerIsInIcyWater(true);
			}
		}
	}


	public  void Update (){
		// Counts rendered frames. OnTriggerStay uses this count to apply the slowdown on every
		// third frame.
		ticks++;
	}
	
	public void OnTriggerStay (Collider other)
	{
		if(!slowdownCar) return;
		// Speeds at or below 0.1 are left alone, so the car is never shrunk toward zero forever.
		if (other.gameObject.layer == 8 && ticks % 3 == 0 && car && car.motorSpeed > 0.1f) {
			car.motorSpeed = car.motorSpeed * slowDownToPercentage;
		}
	}

	public void OnTriggerExit (Collider other)
	{
		if (other.gameObject.layer == 8 && car) {
			car.setPlayerIsInIcyWater(false);
		}
	}


}

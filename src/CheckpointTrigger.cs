/*
 * Binds the car chosen in Blackbox and, when a layer-8 collider enters, records this checkpoint in
 * Blackbox and restarts the end-of-control checkpoint label timer. Start fills at most one car
 * slot from the chosen index, and the trigger handler then clears lockx on every slot that holds a
 * car.
 */
using UnityEngine;

[System.Serializable]
public class CheckpointTrigger : MonoBehaviour
{
	public Car FirstCar;
	public Car SecondCar;
	public Car ThirdCar;
	public Car FourthCar;
	private System.Object temppos1;
	private System.Object temppos2;
	private System.Object temppos3;
	private System.Object temppos4;
	private bool ones = true;
	private EndofControl endOfControl;
	public virtual void Start()
	{
		 endOfControl = (EndofControl)Object.FindObjectOfType(typeof(EndofControl));
		// Only the slot that matches the chosen index is looked up here; the other slots keep
		// whatever the inspector assigned.
		if (Blackbox.getChosenCarIndex() == 1)
			FirstCar = (Car)GameObject.Find("main_car_1(Clone)").GetComponent(typeof(Car));
		if (Blackbox.getChosenCarIndex() == 2)
			SecondCar = (Car)GameObject.Find("main_car_2(Clone)").GetComponent(typeof(Car));
		if (Blackbox.getChosenCarIndex() == 3)
			ThirdCar = (Car)GameObject.Find("main_car_3(Clone)").GetComponent(typeof(Car));
		if (Blackbox.getChosenCarIndex() == 4)
			FourthCar = (Car)GameObject.Find("main_car_4(Clone)").GetComponent(typeof(Car));
		if(FirstCar)
		{	
			temppos1 = FirstCar.transform.position.x;
		}
		if(SecondCar)
		{
			temppos2 = SecondCar.transform.position.x;
		}	
		if(ThirdCar)
		{
			temppos3 = ThirdCar.transform.position.x;
		}	
		if(FourthCar)
		{
			temppos4 = FourthCar.transform.position.x;
		}
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 8)
		{
			if (endOfControl)
			{
				endOfControl.displayCheckpointLabelTimeLeft = 15;
				endOfControl.lastTriggeredCheckpointWasAtStartPole = false;
			}
			Blackbox.uni_check_x = transform.position.x;
		    Blackbox.uni_check_y = transform.position.y;
			// z only grows: with 40 stored, a checkpoint at 30 leaves 40 and one at 55 stores 55,
			// while x and y always take this checkpoint's values.
			if (!(Blackbox.uni_check_z >= transform.position.z))
				Blackbox.uni_check_z = transform.position.z;
			Blackbox.gameplayAlreadyTriggeredACheckpoint = 1;
		}
		if(FirstCar)
		{	
			FirstCar.lockx = false;
		}
		if(SecondCar)
		{
			SecondCar.lockx = false;
		}
		if(ThirdCar)
		{
			ThirdCar.lockx = false;
		}
		if(FourthCar)
		{
			FourthCar.lockx = false;
		}
	}
}

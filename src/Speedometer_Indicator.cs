/*
 * Turns the needle by twice the absolute motor speed, and stops updating above 150.
 */
using UnityEngine;

[System.Serializable]
public class Speedometer_Indicator : MonoBehaviour
{
	public Car car;
	
	public void Update ()
	{
		if(car.motorSpeed<=150)
		transform.localRotation = Quaternion.Euler(86.45403f,Mathf.Abs(car.motorSpeed)*2,75.5037f);
	}
}

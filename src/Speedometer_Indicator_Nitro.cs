/*
 * Turns the needle to four degrees per unit of the current power booster value.
 */
using UnityEngine;

[System.Serializable]
public class Speedometer_Indicator_Nitro : MonoBehaviour
{
	public Car car;
	
	public void Update ()
	{
		transform.localRotation = Quaternion.Euler(86.45403f,Mathf.Abs(Blackbox.gameplayCurrentPowerBoosterValue)*4,75.5037f);
	}
}

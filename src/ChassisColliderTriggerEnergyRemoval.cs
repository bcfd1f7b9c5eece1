/*
 * Holds a Car reference, but its trigger enter and stay handlers are empty, so triggers change
 * nothing.
 */
using System;

[Serializable]
public class ChassisColliderTriggerEnergyRemoval : UnityEngine.MonoBehaviour
{
	public Car car;
	public ChassisColliderTriggerEnergyRemoval()
	{
	}
	public virtual void  OnTriggerEnter(UnityEngine.Collider other)
	{
	}
	public virtual void  OnTriggerStay(UnityEngine.Collider other)
	{
	}
}

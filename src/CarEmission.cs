/*
 * Scene component holding a car object reference, with empty Start and Update.
 */
using System;

[Serializable]
public class CarEmission : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject car;
	public CarEmission()
	{
	}
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
	}
}

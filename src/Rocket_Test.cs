/*
 * Finds the scene's Car at start, then moves this object each frame: 5 units forward along local
 * z, and up or down by the car's motor input.
 */
using UnityEngine;

[System.Serializable]
public class Rocket_Test : MonoBehaviour
{
	private Car car;
	public int motorInput;

	public virtual void Start()  {
		car = (Car) FindObjectOfType(typeof(Car));
	}

	public virtual void Update()  {
		// The cast truncates toward zero, so input between -1 and 1 exclusive, such as 0.7, gives
		// 0 and only full input moves the object vertically.
		motorInput = (int) car.motorInput;
		transform.localPosition += new Vector3(0, motorInput, 0);
		// The forward step is fixed per frame, so the speed scales with the frame rate.
		transform.localPosition += new Vector3(0, 0, 5);
	}

	public virtual void Main()
	{
	}
}

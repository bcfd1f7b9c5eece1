/*
 * Exposes a public Car field for inspector assignment, alongside a private integer field.
 */
using UnityEngine;

/// <summary>
/// Carbody.
/// </summary>
/// <remarks>
/// Car separates from chassis when out of fuel.
/// </remarks>
[System.Serializable]
public class carbody : MonoBehaviour
{
	public Car car;
	private int frontflip;
	
	public virtual void  Start (){
		
	}
}

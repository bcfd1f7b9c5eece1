/*
 * A behaviour whose Start and Main methods have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class DisableSelfOnMobile : MonoBehaviour {

	public virtual void Start () {

	}
	public virtual void Main(){}
}

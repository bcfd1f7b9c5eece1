/*
 * Component whose Start does nothing, so it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class concrate_slider : MonoBehaviour
{
	public virtual void Start()
	{
	}
}

/*
 * On the first layer-8 collider entry, sets create on every listed instantiateobject, and the ones
 * flag then blocks repeats.
 */
using UnityEngine;

[System.Serializable]
public class createobject : MonoBehaviour
{
	public instantiateobject[] loadobject;
	int i;
	int j;
	private bool ones = true;
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 8 && ones)
		{
			for (j = 0; j < loadobject.Length; j++)
				loadobject[j].create = true;
			ones = false;
		}
	}
}

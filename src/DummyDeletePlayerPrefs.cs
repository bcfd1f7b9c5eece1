/*
 * Calls PlayerPrefsEvolved.DeleteAll once when its object starts.
 */
using UnityEngine;

[System.Serializable]
public class DummyDeletePlayerPrefs : MonoBehaviour {

	public virtual void Start () {
		PlayerPrefsEvolved.DeleteAll();
	}
	public virtual void Main(){}
}

/*
 * Spawns a copy of wood at this object's position and rotation each time a timer rising 2 per
 * second reaches em, so every 2 seconds when em is 4.
 */
using UnityEngine;

[System.Serializable]
public class Emit_Wood : MonoBehaviour {
	public GameObject wood;
	float tim;
	public float em = 4.0f;
    public virtual void Update() {
		emit();
	}
    public virtual void emit() {
		tim=tim+2f*Time.deltaTime;
		if(tim>=em) {
			Instantiate(wood, transform.position, transform.rotation);
			tim=0;
		}
	}
    public virtual void Main(){}
}

/*
 * Breaks the object apart on its first collision with anything on layer 8. It spawns an explosion
 * and six pieces at its position and rotation, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class ShatterOnImpact : MonoBehaviour
{
	public GameObject objec1;
	public GameObject objec2;
	public GameObject objec3;
	public GameObject objec4;
	public GameObject objec5;
	public GameObject objec6;
	public GameObject explosion;
	private bool ones;

	public ShatterOnImpact ()
	{
		ones = true;
	}
	
	public virtual void  OnCollisionEnter ( Collision other  ){
		if(other.gameObject.layer == 8){
			// Destroy is deferred until the frame ends, so more contacts can still arrive; ones
			// makes sure the pieces are spawned only once.
			if(ones){
				ones = false;
				GameObject obje = (GameObject)Instantiate(explosion,transform.position,transform.rotation);
	
				GameObject obj1 = (GameObject)Instantiate(objec1, transform.position, transform.rotation);
				GameObject obj2 = (GameObject)Instantiate(objec2, transform.position, transform.rotation);
				GameObject obj3 = (GameObject)Instantiate(objec3, transform.position, transform.rotation);
				GameObject obj4 = (GameObject)Instantiate(objec4, transform.position, transform.rotation);
				GameObject obj5 = (GameObject)Instantiate(objec5, transform.position, transform.rotation);
				GameObject obj6 = (GameObject)Instantiate(objec6, transform.position, transform.rotation);
				Destroy(gameObject);
			}
		}
	}
}

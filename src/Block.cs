/*
 * Bobs the object up and down from its starting position along a sine wave, and holds it for 15
 * seconds whenever it comes near the bottom.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Block : MonoBehaviour
{

	public float height;
	public float speed;
	public float timingoffset;
	public float laserWidth;
	private Vector3 originalposition;
	private float offset;
	private bool paused;
	
	public Block ()
	{
		height=3.2f;
		speed=2;
		laserWidth=12;
	}
	
	public virtual void  Start (){
		originalposition = transform.position;
	}
	
	public virtual void  Update (){
		// offset runs from 0 to height: with height 3.2, sin = -1 gives 0 and sin = 1 gives 3.2.
		offset =  (1+Mathf.Sin(Time.time*speed + timingoffset)) * height/2;
		if(!paused)
			StartCoroutine(Blockmove());
		
		
	}
	
	public virtual IEnumerator  Blockmove (){
		// While paused is set, Update starts no more coroutines, and the position applied after
		// the wait uses the latest offset that Update wrote.
		paused = offset < 0.5f;
		if(offset < 0.5f)
			yield return new WaitForSeconds(15.0f);
		paused = false;
		transform.position = originalposition + new Vector3(0,offset,0);
	}
}

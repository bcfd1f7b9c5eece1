/*
 * A lighter breakable crate that reacts once to a layer-8 collider, and only while
 * Blackbox.gameplayCarMotorSpeed is above 4. OnTriggerEnter runs as a coroutine. It sets coll on
 * every child Barel, spawns the explosion prefab, plays the clip at master volume and waits half a
 * second. It then picks the award from the speed at that later moment: above 4 and up to 30 gives
 * gameplayDollar1, above 30 gives doller2. Finally it spawns the dollar prefab that matches
 * Blackbox.gameplayDollar.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// explosion1.
/// </summary>
/// <remarks>
/// mini box explosion effects. Also, used for displaying dollar amounts. Displayed more prominently when higher dollar amounts are collected.
/// </remarks>
[System.Serializable]
public class explosion1 : MonoBehaviour
{
	public AudioClip sound;
	
	public GameObject explosion;
	
	public GameObject dollerparticel10;
	public GameObject dollerparticel20;
	public GameObject dollerparticel30;
	public GameObject dollerparticel50;
	public GameObject dollerparticel60;
	public GameObject dollerparticel80;
	public GameObject dollerparticel100;
	
	private GameObject dollerparticel11;
	
	public float soundVolume = 5;
	 
	private bool ones = true;
	
	private int doller;
	
	public string filename;
	
	private Barel[] anim;
		
		
	/// <summary>
	/// Use this for initialization.
	/// </summary>
	/// <remarks>
	/// Sets current dollar amount.
	/// </remarks>
	public virtual void  Start (){
		this.doller = Blackbox.gameplayDollar;       
		anim = gameObject.GetComponentsInChildren<Barel>();
	}
	
	/// <summary>
	/// raised when collider enters explosions collider.
	/// </summary>
	/// <remarks>
	/// checks for one trigger in collider, then animates explosion & explosion objects, based upon car speed. Finally, based upon car speed will create display text & instatiate dollar bonus text above the object.
	/// </remarks>
	public virtual IEnumerator OnTriggerEnter (Collider other){

		// Slow contacts at speed 4 or below neither break the crate nor use up the latch, so a
		// later, faster hit still counts.
		if(other.gameObject.layer == 8 && Blackbox.gameplayCarMotorSpeed > 4f && ones){
			
			Barel[] found = anim;
			for (int i=0, len = found.Length; i<len; i++) {
				found[i].coll = true;
			}
			
			
			// Cleared before the yield, so further entries during the half-second wait are
			// ignored.
			ones = false;
			if(this.explosion){
				
var explosion1 = (GameObject)Instantiate(this.explosion,transform.position,transform.rotation);
			}
			
			

			AudioSource.PlayClipAtPoint(this.sound, transform.position, Blackbox.gameSettingsMasterVolume);
			// Speed is read again after this wait. A car that slowed from 35 to 20 in that time
			// earns gameplayDollar1 instead of doller2.
			yield return new WaitForSeconds(0.5f);
			
			if(Blackbox.gameplayCarMotorSpeed > 4f && Blackbox.gameplayCarMotorSpeed <= 30){
				Blackbox.gameplayDollar = Blackbox.gameplayDollar1;
				Blackbox.gameplayDollarDisplay = Blackbox.gameplayDollar1;
			}
			if(Blackbox.gameplayCarMotorSpeed > 30){
				Blackbox.gameplayDollar = Blackbox.doller2;
				Blackbox.gameplayDollarDisplay = Blackbox.doller2;
			}		
				
			
			
			// Every amount from 10 to 100 is spawned here with no processor check. Any other value
			// spawns nothing.
			if(Blackbox.gameplayDollar == 10)
				dollerparticel11 = (GameObject)Instantiate(dollerparticel10,transform.position,transform.rotation);
			
			if(Blackbox.gameplayDollar == 20)
				dollerparticel11 = (GameObject)Instantiate(dollerparticel20,transform.position,transform.rotation);
			
			if(Blackbox.gameplayDollar == 30)
				dollerparticel11 = (GameObject)Instantiate(dollerparticel30,transform.position,transform.rotation);
			
			if(Blackbox.gameplayDollar == 50)
				dollerparticel11 = (GameObject)Instantiate(dollerparticel50,transform.position,transform.rotation);
			
			if(Blackbox.gameplayDollar == 60)
				dollerparticel11 = (GameObject)Instantiate(dollerparticel60,transform.position,transform.rotation);
			
			if(Blackbox.gameplayDollar == 80)
				dollerparticel11 = (GameObject)Instantiate(dollerparticel80,transform.position,transform.rotation);
			
			if(Blackbox.gameplayDollar == 100)
				dollerparticel11 = (GameObject)Instantiate(dollerparticel100,transform.position,transform.rotation);
			
		}
	}
	/// <summary>
	/// unused plaaysound function, old...
	/// </summary>
	public virtual void  playsound (){
	}
	
}

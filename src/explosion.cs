/*
 * Breaks a barrel-style object and awards money the first time a layer-8 collider enters its
 * trigger. Every Barel among its children gets coll and coll1 set. Blackbox.gameplayCarMotorSpeed
 * then picks the award: above 20 and up to 60 copies Blackbox.gameplayDollar1, and above 60 copies
 * Blackbox.doller2 and also spawns ft. Both of these play the audio. The resulting
 * Blackbox.gameplayDollar then selects which dollar prefab, if any, appears at this position.
 */
using UnityEngine;

/// <summary>
/// explosion.
/// </summary>
/// <remarks>
/// Main explosion & mini explosion effects. Also, used for displaying dollar amounts. Displayed more prominently when higher dollar amounts are collected. All of explosion effect & those who damaged are animated.
/// </remarks>
[System.Serializable]
public class explosion : MonoBehaviour
{
	public AudioClip sound;
	public GameObject ft;
	public GameObject dollerparticel10;
	public GameObject dollerparticel20;
	public GameObject dollerparticel30;
	public GameObject dollerparticel50;
	public GameObject dollerparticel60;
	public GameObject dollerparticel80;
	public GameObject dollerparticel100;
	
	public float soundVolume = 5;
	public object explosion1;
	
	/// <summary>
	/// Cleared on the first qualifying entry, so the award and the effects run only once per
	/// object.
	/// </summary>
	private bool ones = true;
	private GameObject dollerparticel11;
	
	private int doller;
	
	public string filename;   
  	
	private Barel[] anim;	
	
	private  bool isRunningOnMobile  = false;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	/// <remarks>
	/// Inital setup
	/// </remarks>
	public virtual void  Start (){
	
		this.doller = Blackbox.gameplayDollar;       
		audio.volume = Blackbox.gameSettingsMasterVolume; 
		// Cached once, so only the Barel components under this object at Start are triggered.
		anim = gameObject.GetComponentsInChildren<Barel>();
	}
	
	/// <summary>
	/// raised when collider enters explosions collider.
	/// </summary>
	/// <remarks>
	/// checks for one trigger in collider, then animates explosion & explosion objects, based upon car speed. Finally, based upon car speed will create display text & instatiate dollar bonus text above the object.
	/// </remarks>

	public virtual void  OnTriggerEnter (Collider other){
	
		if(other.gameObject.layer == 8 && ones){
			
			Barel[] found = anim;
			for (int i=0, len = found.Length; i<len; i++) {
				found[i].coll1 = true;
				found[i].coll = true;
			}
			
			ones = false;
			// Example: at speed 45 gameplayDollar becomes gameplayDollar1, and if that is 20,
			// dollerparticel20 is spawned below. At speed 20 or less neither branch runs, so
			// gameplayDollar keeps its earlier value, and that value still picks a prefab.
			if(Blackbox.gameplayCarMotorSpeed > 20f && Blackbox.gameplayCarMotorSpeed <= 60){
				Blackbox.gameplayDollar = Blackbox.gameplayDollar1;
				Blackbox.gameplayDollarDisplay = Blackbox.gameplayDollar1;
				audio.Play();
			}
			if(Blackbox.gameplayCarMotorSpeed > 60){
				Blackbox.gameplayDollar = Blackbox.doller2;
				Blackbox.gameplayDollarDisplay = Blackbox.doller2;
				if(ft){
					this.explosion1 = (GameObject)Instantiate(ft,transform.position,transform.rotation);
				}		
				audio.Play();
			}
			
						
			
			// Values other than 10, 20, 30, 50, 60, 80 or 100 spawn no prefab.
			if(Blackbox.gameplayDollar == 10)
				dollerparticel11 = (GameObject)Instantiate(dollerparticel10,transform.position,transform.rotation);
			
			if(Blackbox.gameplayDollar == 20)
				dollerparticel11 = (GameObject)Instantiate(dollerparticel20,transform.position,transform.rotation);
			
			
			// Amounts of 30 and up spawn only when isRunningOnMobile is false or the device
			// reports more than two processor cores. Amounts of 10 and 20 always appear.
			if(!isRunningOnMobile || SystemInfo.processorCount > 2)
			{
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
		
	}
	
	/// <summary>
	/// Sound hook.
	/// </summary>
	/// <remarks>
	/// Does nothing.
	/// </remarks>
	public virtual void  playsound (){
		
	}
	
	
}

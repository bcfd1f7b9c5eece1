/*
 * Shows a bonus badge that faces the main camera. Update keeps the object turned toward
 * Camera.main and sets its volume from the master setting. OnGUI draws badgeTextures 2, 3 or 4 at
 * a fixed screen spot while the matching flag is set, and clears each flag once its timer passes
 * 10.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// speede.
/// </summary>
/// <remarks>
/// Bonus badge display with sound, facing the main camera.
/// </remarks>
[System.Serializable]
public class speede : MonoBehaviour
{
	public Car car;
	public Texture2D[] badgeTextures;
	
	public AudioClip win;
	private float reserveTimer  = 3f;
	private float soundTimer  = 2f;
	private bool ones;
	private int filp;
	private bool doller30;
	public float doller30a;
	private bool doller75;
	public float doller75a;
	private bool doller100;
	public float doller100a;
	
	/// <summary>
	/// Use this for initialization.
	/// </summary>
	/// <remarks>
	/// Off/on GUI layout.
	/// </remarks>
	public virtual void  Start (){
		// Turning off GUI layout skips the Layout event, so OnGUI runs fewer times per frame and
		// the badge timers advance less often.
		useGUILayout = false;
	}
	
	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	/// <remarks>
	/// Sets audio source volume & animation effect to face main camera.
	/// </remarks>
	public virtual void  Update (){
		// With a master volume of 1 this gives 0.3.
		audio.volume = Blackbox.gameSettingsMasterVolume - 0.7f; 
		transform.LookAt(Camera.main.transform);
		
	}
	
	/// <summary>
	/// Raises the GU event.
	/// </summary>
	/// <remarks>
	/// Draws the bonus badge textures for a limited time.
	/// </remarks>
	public virtual void OnGUI (){
		if(doller30){
			GUI.Label(new Rect (529,147,200,200),badgeTextures[2]);
			
			// The timer grows by 2 per second of frame time, so each badge stays about 5 seconds
			// before the reset below. It is added on every OnGUI call, not once per frame.
			doller30a = doller30a + 2 * Time.deltaTime;
		}
		if(doller30a > 10f){
			doller30a =0;
			doller30 = false;
			
		}
		
		
		if(doller75){
			GUI.Label(new Rect (529,147,200,200),badgeTextures[3]);
			
			doller75a = doller75a + 2 * Time.deltaTime;
		}		
		if(doller75a > 10f){
			doller75a =0;
			doller75 = false;
		}
		
		
		
		if(doller100){
			GUI.Label(new Rect (529,147,200,200),badgeTextures[4]);
			
			doller100a = doller100a + 2 * Time.deltaTime;
		}
		if(doller100a > 10f){
			doller100a =0;
			doller100 = false;
		}
	}
	
	/// <summary>
	/// Plays the sound.
	/// </summary>
	/// <remarks>
	/// co-routine for playing sound.
	/// </remarks>
	public virtual IEnumerator playsound()	{
		
		if(soundTimer >= 2 && !(ones)) {
			ones = true;
			audio.Play();
			soundTimer = 0;
			yield return new WaitForSeconds(1);
			
		}
		
		soundTimer = soundTimer +2 * Time.deltaTime;
	}
}

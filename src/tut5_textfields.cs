using System;
using UnityEngine;
using pumpkin.display;
using pumpkin.text;

///
/// Tutorial 5 - textfields
///
/// Show text strings in flash
///
/// If you need to send data into flash text fields. 
/// We use a pumpkin data class infomap containing textfield indent and the string to send
///  
/// Attach the script to an object that has a MovieClipOverlayCameraBehaviour
///

[System.Serializable]
public class Tut5_TextFields : MonoBehaviour
{
	public virtual void Start()
	{
		//Get the movieclip from the MovieClipBehaviour 
		MovieClip mc = ((MovieClipBehaviour)GetComponent(typeof(MovieClipBehaviour))).movieClip;
		TextField txt2 = mc.getChildByName<TextField>("txt_2");
		
		//alter the string in the textfield
		txt2.text = "8 BIT STYLE";
	}
	
	public virtual void Update()
	{
	}
}

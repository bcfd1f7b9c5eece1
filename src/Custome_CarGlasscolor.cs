/*
 * Each frame, once a profile exists, tints this material's _Color with the chosen glass colour.
 * The 0 to 255 channels are scaled to 0 to 1, so 255 gives 1.0.
 */
using System;
using UnityEngine;

[Serializable]
public class Custome_CarGlasscolor : UnityEngine.MonoBehaviour
{
	public UnityEngine.Color carcolor;
	public virtual void  Update()
	{
		if (Blackbox.chosenPlayerProfile == null)
		{
			return;
		}
		carcolor.r = Blackbox.getChosenCarGlassColorRed() / 255f;
		carcolor.g = Blackbox.getChosenCarGlassColorGreen() / 255f;
		carcolor.b = Blackbox.getChosenCarGlassColorBlue() / 255f;
		carcolor.a = 255;
		renderer.material.SetColor("_Color", carcolor);
	}
}

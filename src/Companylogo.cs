/*
 * Draws the companylogo texture in a 400×400 label on every GUI pass. Its left edge is 193 pixels
 * left of the screen's horizontal centre and its top is 366 pixels above the bottom edge.
 */
using System;

[Serializable]
public class Companylogo : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D companylogo;
	public float temp1 = 360;
	public float temp2 = 98;
	public virtual void  Start()
	{
		useGUILayout = false;
	}
	public virtual void  OnGUI()
	{
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width/2 - 193, UnityEngine.Screen.height - 366, 400, 400), companylogo);
	}
}

/*
 * Each frame shows the speedometer texture at the player's chosen custom index.
 */
using UnityEngine;

[System.Serializable]
public class Speedometer_Texture : MonoBehaviour
{
	public Texture2D[] speedometertexture;
	public void Update ()
	{
		renderer.material.SetTexture("_MainTex",speedometertexture[Blackbox.getCustomSpeedometer()]);
	}

}

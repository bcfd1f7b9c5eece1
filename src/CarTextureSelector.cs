/*
 * Each frame, once a player profile exists, sets this renderer's main texture to the Customtexture
 * entry at Blackbox.getCar4Main().
 */
using System;

[Serializable]
public class CarTextureSelector : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D[] Customtexture;
	public virtual void  Update()
	{
		if (Blackbox.chosenPlayerProfile == null)
		{
			return;
		}
		renderer.material.mainTexture = Customtexture[Blackbox.getCar4Main()];
	}
}

/*
 * Shows a GUI texture with its first image, then, while gameplay info display is nonzero, switches
 * each frame to the second image in a 40 by 40 pixel inset offset by temp4 and temp3 from the
 * screen size.
 */
using UnityEngine;

[System.Serializable]
public class DollerPower : MonoBehaviour {
	public Texture2D[] speedometertexture;
	public int temp3=500;
	public int temp4=500;

    public virtual void Start() {
		GetComponent<GUITexture>().texture=speedometertexture[0];
	}
    public virtual void Update() {
		transform.position= new Vector3(0, 0, 0.5f);
		// With zero scale, the pixel inset alone sets the drawn size.
		transform.localScale=new Vector3(0f, 0f, 0f);
		print("screen height"+(Screen.height-temp3)+"     "+"Screen.width"+(Screen.width-temp4));
		if(Blackbox.gameplayDisplayInfo!=0) {
			GetComponent<GUITexture>().texture=speedometertexture[1];
			GetComponent<GUITexture>().pixelInset=new Rect(Screen.width-temp4, Screen.height-temp3, 40f, 40f);
		}
	}
    public virtual void Main(){}
}

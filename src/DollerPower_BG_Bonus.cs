/*
 * Draws a dollar counter in OnGUI that folds pending Blackbox dollars above 1 into the dollar
 * power total and counts the shown value up toward it in steps of 10. It draws a background image,
 * an icon that jumps to 60 and shrinks to 40, and the digits at temp3, temp4. Unlike
 * DollerPower_BG, it keeps running while time is paused.
 */
using UnityEngine;

[System.Serializable]
public class DollerPower_BG_Bonus : MonoBehaviour {
	int doller;
	int dollerpower;
	int displaydoller;
	int displaydollerfall;
	float wait;
	int scale1=40;
	int scale2=40;
	bool scaleanimation;
    public Texture2D[] speedometertexture;
	public int temp3=500;
	public int temp4=500;
	public GUISkin guiskin;

    public virtual void Start() {
		useGUILayout=false;
		Blackbox.gameplayDollar=0;
		Blackbox.gameplayDollarPower=0 ;
	}

    public virtual void OnGUI() {
		doller=Blackbox.gameplayDollar;
		dollerpower=Blackbox.gameplayDollarPower;
		if(doller>1) {
			Blackbox.gameplayDollar=0 ;
			dollerpower=dollerpower+doller;
			Blackbox.gameplayDollarPower=dollerpower;
			displaydollerfall=dollerpower;
			scaleanimation=true;
			scale1=60;
			scale2=60;
		}
		if(guiskin) GUI.skin=guiskin;
		if(Blackbox.gameplayDisplayInfo!=0) {
			GUI.Label(new Rect(-2, -10, 400, 400), speedometertexture[1]);
			GUI.Label(new Rect(15, 0, scale1, scale2), speedometertexture[2]);
			GUI.Label(new Rect(temp3, temp4, 100, 100), convert(displaydoller));
			wait=wait+Time.deltaTime;
			// This tiny threshold passes on almost every call, so the value rises 10 per call and
			// can overshoot: a total of 25 shows 30.
			if(wait>0.0001f) {
				wait=0 ;
				if(displaydoller<displaydollerfall) displaydoller=displaydoller+10;
			}
			if(scaleanimation) {
			if(scale1>40) scale1=(int)(scale1-10*Time.deltaTime);
			if(scale2>40) scale2=(int)(scale2-10*Time.deltaTime);
			}
		}
	}

    public virtual string convert(int score) {
		int hundreds;
		int tens;
		int units;
		// Zero-pads to three digits, so 40 becomes "040".
		hundreds=score/100*100;
		tens=Mathf.Abs(hundreds-score)/10*10 ;
		units=Mathf.Abs(tens-Mathf.Abs(hundreds-score));
		return string.Empty+hundreds/100+string.Empty+tens/10+string.Empty+units;
	}
    public virtual void Main(){}
}

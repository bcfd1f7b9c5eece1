/*
 * Draws a needle for the power booster value and shows its dial only while that value is large
 * enough. Update sets currentSpeed to four times the booster's magnitude, capped at 300. It also
 * recomputes the pivot 69 pixels from the right edge and 55 from the bottom. While
 * gameplayDisplayInfo is nonzero, OnGUI shows this GUITexture and both background textures and
 * draws the rotated needle when currentSpeed exceeds 5, and hides all three otherwise. Awake hides
 * them at first.
 */
using UnityEngine;

[System.Serializable]
public class SpeedoMeter_Nitro_Indicator : MonoBehaviour
{
    public int temp1;
	
	public int temp2;
	
	public Texture2D indicator1;
	
	private int temp3;
	
	private int temp4;
	
	public Texture2D needleTex;
	
	public int topSpeed;
	
	public float stopAngle;
	
	public float topSpeedAngle;

    private float currentSpeed;

    private Vector2 pivotPoint;
	
	public GUITexture bgTexture1;
	
	public GUITexture bgTexture2;

    public SpeedoMeter_Nitro_Indicator()
    {
        this.temp3 = 130;
        this.temp4 = 130;
		topSpeed = 178;
    }

    public virtual void Awake()
    {
        this.guiTexture.enabled=false;
        this.bgTexture1.enabled = false;
        this.bgTexture2.enabled = false;
    }

    public virtual void Start()
    {
        this.useGUILayout = false;
        this.pivotPoint = new Vector2(Screen.width - 69, Screen.height - 55);
    }

    public virtual void Update()
    {
        this.pivotPoint = new Vector2(Screen.width - 69, Screen.height - 55);
        this.transform.position = Vector3.forward;
        this.transform.localScale = Vector3.zero;
        // Example: booster -30 gives 120, and booster 100 gives 400, which is capped to 300.
        this.currentSpeed = Mathf.Abs(Blackbox.gameplayCurrentPowerBoosterValue) * 4f;

        if (this.currentSpeed>300) {
            this.currentSpeed = 300;
        }
    }

    public virtual void OnGUI()
    {
        // With info display off, the three textures keep whatever enabled state they last had.
        if (Blackbox.gameplayDisplayInfo != 0){

            if (this.currentSpeed > 5){
                this.guiTexture.enabled=true;
                this.bgTexture1.enabled = true;
                this.bgTexture2.enabled = true;
                Matrix4x4 matrix = GUI.matrix;
                // With the default topSpeed of 178, the fraction passes 1 above 178, and Lerp then
                // holds the needle at topSpeedAngle.
                float fraction = this.currentSpeed / this.topSpeed;
                float angle = Mathf.Lerp(this.stopAngle, this.topSpeedAngle, fraction);
                GUIUtility.RotateAroundPivot(angle, this.pivotPoint);
                GUI.DrawTexture(new Rect(this.pivotPoint.x, this.pivotPoint.y - this.needleTex.height / 2, this.needleTex.width, this.needleTex.height), this.needleTex);
                // Restoring the matrix keeps the rotation from affecting later GUI drawing.
                GUI.matrix = matrix; 
            }
            else{
                this.guiTexture.enabled=false;
                this.bgTexture1.enabled = false;
                this.bgTexture2.enabled = false;
            }
        }
    }

}

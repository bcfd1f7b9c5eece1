/*
 * Draws a speedometer needle in OnGUI, rotated around a point 93 pixels from the right edge and 75
 * from the bottom. Update turns the car's motorSpeed into currentSpeed and recomputes the pivot in
 * case the resolution changes. OnGUI maps currentSpeed over topSpeed to an angle between stopAngle
 * and topSpeedAngle. Awake deactivates the object until something else enables it.
 */
using UnityEngine;

[System.Serializable]
public class SpeedoMeter_Main_Indicator : MonoBehaviour
{
    private Car car;

    public SpeedoMeter_Main_Indicator()
    {
        this.temp3 = 180;
        this.temp4 = 180;
        topSpeed = 178;
        topSpeedAngle = 4.418112f;
    }

    public int temp1;

    private int temp3;

    private int temp4;

    public Texture2D needleTex;

    public int temp2;

    public Texture2D indicator1;

    public int topSpeed;

    public float stopAngle;

    public float topSpeedAngle;

    private float currentSpeed;

    private Vector2 pivotPoint;

    public virtual void Awake()
    {
        this.gameObject.active = false;
    }

    public virtual void Start()
    {
        this.useGUILayout = false;
        this.car = UnityEngine.Object.FindObjectOfType(typeof(Car)) as Car;
        // Replaces the 178 set in the constructor and any value set in the Inspector.
        this.topSpeed = 240;

        this.pivotPoint = new Vector2(Screen.width - 93, Screen.height - 75);
    }

    public virtual void Update()
    {
        this.pivotPoint = new Vector2(Screen.width - 93, Screen.height - 75);
        this.transform.position = Vector3.forward;
        this.transform.localScale = Vector3.zero;
        currentSpeed = this.car.motorSpeed  * 0.26f;
    }

    public virtual void OnGUI()
    {
        if (Blackbox.gameplayDisplayInfo != 0)
        {
        
        Matrix4x4 matrix = GUI.matrix;
        // Example: motorSpeed 400 gives currentSpeed 104 and a fraction of about 0.43. Lerp clamps
        // the fraction to 0..1, so above topSpeed the needle rests at topSpeedAngle.
        float fraction = this.currentSpeed / this.topSpeed;
        float angle = Mathf.Lerp(this.stopAngle, this.topSpeedAngle, fraction);
        GUIUtility.RotateAroundPivot(angle, this.pivotPoint);
        // The rect starts at the pivot and is centred on it vertically, so the needle turns about
        // its left end.
        GUI.DrawTexture(new Rect(this.pivotPoint.x, this.pivotPoint.y - this.needleTex.height / 2, this.needleTex.width, this.needleTex.height), this.needleTex);
        // Restoring the matrix keeps the rotation from affecting later GUI drawing.
        GUI.matrix = matrix; }
    }

}

/*
 * Each frame, pins this GUITexture's transform to the origin at zero scale and sets its pixel
 * inset from the screen size: temp1 from the right edge, temp3 by temp4 in size.
 */
using UnityEngine;

[System.Serializable]
public class SpeedoMeterInset : MonoBehaviour
{
    public int temp1;

    public int temp2;

    public float Timer;

    public int temp3;

    public int temp4;

    public SpeedoMeterInset()
    {
        temp3 = 200;
        temp4 = 200;
    }

    public virtual void Update()
    {
        this.transform.position = Vector3.zero;
        this.transform.localScale = Vector3.zero;
        // The y term reduces to -temp2.
        this.guiTexture.pixelInset = new Rect((Screen.width - this.temp1), (Screen.height - (Screen.height + this.temp2)), this.temp3, this.temp4);
    }

}

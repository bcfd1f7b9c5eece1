/*
 * Each frame, places this GUITexture's pixel inset at x = width - temp1 and y = height - temp2,
 * with size temp3 by temp4.
 */
using UnityEngine;

[System.Serializable]
public class SpeedoMeter_BackGround : MonoBehaviour
{
    public int temp1;

    public int temp2;

    public SpeedoMeter_BackGround()
    {
        this.temp3 = 150;
        this.temp4 = 150;
    }

    public int temp3;

    public int temp4;

    public virtual void Update()
    {
        this.guiTexture.pixelInset = new Rect((Screen.width - this.temp1), (Screen.height - this.temp2), this.temp3, this.temp4);
    }

}

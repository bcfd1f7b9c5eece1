/*
 * Each frame, pins this GUITexture's transform to the origin at zero scale. While
 * gameplayDisplayInfo is nonzero, it shows the second texture in its array at a temp3 by temp4
 * inset. Otherwise it shows speedometertexture1.
 */
using UnityEngine;

[System.Serializable]
public class SpeedoMeter_Main_BG : MonoBehaviour
{
    public int temp1;

    public int temp2;

    public float PulseTimer;

    public Texture2D[] speedometertexture;

    public Texture2D speedometertexture1;

    public int temp3;

    public int temp4;

    public SpeedoMeter_Main_BG()
    {
        temp3 = 200;
		temp4 = 200;
    }

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        this.useGUILayout = false;
        // The array needs at least two entries: index 0 at start and index 1 while displaying.
        this.guiTexture.texture = this.speedometertexture[0];
    }

    public virtual void Update()
    {
        this.transform.position = new Vector3(0f, 0f, 0f);
        this.transform.localScale = Vector3.zero;
        if (Blackbox.gameplayDisplayInfo != 0)
        {
            this.guiTexture.texture = this.speedometertexture[1];
            // The y term reduces to -temp2.
            this.guiTexture.pixelInset = new Rect((Screen.width - this.temp1), (Screen.height - (Screen.height + this.temp2)), this.temp3, this.temp4);
        }
        else
        {
            this.guiTexture.texture = this.speedometertexture1;
        }
    }

}

/*
 * Each frame, pins the transform at zero scale. While gameplayDisplayInfo is nonzero, it shows the
 * texture picked by Blackbox.getCustomSpeedometer() at a fixed 150 by 150 inset. Otherwise it
 * shows speedometertexture1. The object stays active from the start.
 */
using UnityEngine;

[System.Serializable]
public class SpeedoMeter_Nitro : MonoBehaviour
{
    public int temp1;

    public int temp2;

    public Texture2D[] speedometertexture;

    public Texture2D speedometertexture1;

    private int insetWidth;

    private int insetHeight;

    public SpeedoMeter_Nitro()
    {
        insetWidth = 150;
        insetHeight = 150;
    }

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        this.useGUILayout = false;
        // Needs at least five textures in the array.
        this.guiTexture.texture = this.speedometertexture[4];
    }

    public virtual void Update()
    {
        this.transform.position = new Vector3(0f, 0f, 0.5f);
        this.transform.localScale = Vector3.zero;
        if (Blackbox.gameplayDisplayInfo != 0){
            this.guiTexture.texture = this.speedometertexture[Blackbox.getCustomSpeedometer()];
            // The y term reduces to -temp2.
            this.guiTexture.pixelInset = new Rect((Screen.width - this.temp1), (Screen.height - (Screen.height + this.temp2)), insetWidth, insetHeight);
        }
        else{
            this.guiTexture.texture = this.speedometertexture1;
        }
    }

}

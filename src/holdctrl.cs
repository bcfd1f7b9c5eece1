/*
 * Shows a texture near the bottom of the screen while an object on layer 8 is inside this object's
 * trigger. Trigger enter and exit set the display flag that OnGUI reads. While the texture is
 * shown, customarrowplane advances a frame counter at 16 per second that wraps back to zero.
 */
using System;
using UnityEngine;
using Extensions = UnityScript.Lang.Extensions;

[Serializable]
public class holdctrl : MonoBehaviour
{
    public Texture2D text;

    public Texture2D[] holdenter;

    private bool display;

    private int backgoundimageroll4;

    private int imageflow;

    private float imageflow1;

    public holdctrl()
    {
    }

    public virtual void Start()
    {
        useGUILayout = false;
    }

    public virtual void OnGUI()
    {
        if (display)
        {
            customarrowplane();
            // Only the first holdenter texture is drawn, at x = width / 2.5 and 100 pixels up from
            // the bottom.
            GUI.Label(new Rect(Screen.width / 2.5f, Screen.height - 100f, 200f, 150f), holdenter[0]);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 8)
        {
            display = true;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer == 8)
        {
            display = false;
        }
    }

    public virtual void customarrowplane()
    {
        imageflow1 += 16 * Time.deltaTime;
        imageflow = (int) imageflow1;
        if (backgoundimageroll4 <= 99)
        {
            backgoundimageroll4 = imageflow;
        }

        // The counter reaches 99 after about 6.2 seconds at 16 per second, and then both counters
        // reset.
        if (backgoundimageroll4 >= 99)
        {
            backgoundimageroll4 = 0;
            imageflow1 = 0;
        }
    }

    public virtual void Main()
    {
    }
}

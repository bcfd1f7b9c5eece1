using System;

using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Buycarselection : MonoBehaviour
{
	public UnityEngine.Transform containerTransform;
    public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	private GameObject powerbooster1;
	private GameObject powerbooster2;
	private GameObject powerbooster3;
	private GameObject powerbooster4;
	private bool one;
	private bool two;
	private bool three;
	private bool four;
	private bool firstInitDone;
	private int prevFrameChosenPlayerProfileId;
    public customize_menu_camera globalMenuCongtroller;
    private int targetCarIndex;

    public Buycarselection() : base()
	{
		one = (bool)true;
		two = (bool)true;
		three = (bool)true;
		four = (bool)true;
	}

	public virtual void Update()
	{
        if(Blackbox.chosenPlayerProfile == null) return;
        if(!firstInitDone) {
            if(Blackbox.getChosenCarIndex() == 0) Blackbox.setChosenCarIndex(1);
            firstInitDone = true;
        }
        if(prevFrameChosenPlayerProfileId != Blackbox.chosenPlayerProfile.uniqueIndexId) {
            prevFrameChosenPlayerProfileId = Blackbox.chosenPlayerProfile.uniqueIndexId;
            one = true; two = true; three = true; four = true;
            if ((bool)(UnityEngine.Object)powerbooster1) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster1);
			if ((bool)(UnityEngine.Object)powerbooster2) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster2);
			if ((bool)(UnityEngine.Object)powerbooster3) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster3);
			if ((bool)(UnityEngine.Object)powerbooster4) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster4);
             
        }
        if(globalMenuCongtroller.MainMenuState == "buyedcarmenu" || globalMenuCongtroller.MainMenuState == "buycarmenu")
            targetCarIndex = Blackbox.getChosenCarIndexTemporary();
        else
            targetCarIndex = Blackbox.getChosenCarIndex();

        if(targetCarIndex == 1 && one)
        {
			powerbooster1 = (GameObject)UnityEngine.Object.Instantiate(car1, transform.position, transform.rotation);
			if ((bool)(UnityEngine.Object)containerTransform) powerbooster1.transform.parent = containerTransform;
            if ((bool)(UnityEngine.Object)powerbooster2) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster2);
			if ((bool)(UnityEngine.Object)powerbooster3) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster3);
			if ((bool)(UnityEngine.Object)powerbooster4) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster4);
			one = (bool)false;
			two = (bool)true;
			three = (bool)true;
			four = (bool)true;
		}
		if (targetCarIndex == 2 && two)
		{
			powerbooster2 = (GameObject)UnityEngine.Object.Instantiate(car2, transform.position, transform.rotation);
			if ((bool)(UnityEngine.Object)containerTransform) powerbooster2.transform.parent = containerTransform;
            if ((bool)(UnityEngine.Object)powerbooster1) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster1);
			if ((bool)(UnityEngine.Object)powerbooster3) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster3);
			if ((bool)(UnityEngine.Object)powerbooster4) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster4);
			one = (bool)true;
			two = (bool)false;
			three = (bool)true;
			four = (bool)true;
		}
		if (targetCarIndex == 3 && three)
		{
			powerbooster3 = (GameObject)UnityEngine.Object.Instantiate(car3, transform.position, transform.rotation);
			if ((bool)(UnityEngine.Object)containerTransform) powerbooster3.transform.parent = containerTransform;
            if ((bool)(UnityEngine.Object)powerbooster1) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster1);
			if ((bool)(UnityEngine.Object)powerbooster2) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster2);
			if ((bool)(UnityEngine.Object)powerbooster4) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster4);
			one = (bool)true;
			two = (bool)true;
			three = (bool)false;
			four = (bool)true;
		}
		if (targetCarIndex == 4 && four)
		{
			powerbooster4 = (GameObject)UnityEngine.Object.Instantiate(car4, transform.position, transform.rotation);
			if ((bool)(UnityEngine.Object)containerTransform) powerbooster4.transform.parent = containerTransform;
            if ((bool)(UnityEngine.Object)powerbooster1) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster1);
			if ((bool)(UnityEngine.Object)powerbooster2) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster2);
			if ((bool)(UnityEngine.Object)powerbooster3) UnityEngine.Object.Destroy((UnityEngine.Object)powerbooster3);
			one = (bool)true;
			two = (bool)true;
			three = (bool)true;
			four = (bool)false;
		}
	}

	public virtual void Main()
	{
	}
}

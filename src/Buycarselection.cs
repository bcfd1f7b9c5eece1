/*
 * Shows one of four car prefabs at this object's position, matching the car index held by
 * Blackbox. Update uses the temporary index while the menu controller is in either buy menu and
 * the saved index otherwise. It spawns the matching prefab once and destroys the other three. The
 * flags one to four record which slot is already shown, so a car is not spawned every frame. A
 * change of player profile resets the flags and destroys every shown car.
 */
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
	private GameObject shownCar1;
	private GameObject shownCar2;
	private GameObject shownCar3;
	private GameObject shownCar4;
	/// <summary>
	/// True means that slot may be spawned; false means its car is the one currently shown.
	/// </summary>
	private bool one;
	private bool two;
	private bool three;
	private bool four;
	private bool firstInitDone;
	/// <summary>
	/// Starts at 0, so the first Update with a profile whose id is not 0 triggers the full reset.
	/// </summary>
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
            // An index of 0 is replaced by 1, only once, on the first Update after a profile
            // exists.
            if(Blackbox.getChosenCarIndex() == 0) Blackbox.setChosenCarIndex(1);
            firstInitDone = true;
        }
        if(prevFrameChosenPlayerProfileId != Blackbox.chosenPlayerProfile.uniqueIndexId) {
            prevFrameChosenPlayerProfileId = Blackbox.chosenPlayerProfile.uniqueIndexId;
            one = true; two = true; three = true; four = true;
            if (shownCar1) UnityEngine.Object.Destroy(shownCar1);
			if (shownCar2) UnityEngine.Object.Destroy(shownCar2);
			if (shownCar3) UnityEngine.Object.Destroy(shownCar3);
			if (shownCar4) UnityEngine.Object.Destroy(shownCar4);
             
        }
        // Example: in buycarmenu with temporary index 3, car3 is spawned even if the saved index
        // is 1. Leaving the menu switches back to car1 on the next frame, because one was set true
        // when car3 was shown.
        if(globalMenuCongtroller.MainMenuState == "buyedcarmenu" || globalMenuCongtroller.MainMenuState == "buycarmenu")
            targetCarIndex = Blackbox.getChosenCarIndexTemporary();
        else
            targetCarIndex = Blackbox.getChosenCarIndex();

        // Index values outside 1 to 4 match no branch, so the current car stays shown.
        if(targetCarIndex == 1 && one)
        {
			shownCar1 = (GameObject)UnityEngine.Object.Instantiate(car1, transform.position, transform.rotation);
			if (containerTransform) shownCar1.transform.parent = containerTransform;
            if (shownCar2) UnityEngine.Object.Destroy(shownCar2);
			if (shownCar3) UnityEngine.Object.Destroy(shownCar3);
			if (shownCar4) UnityEngine.Object.Destroy(shownCar4);
			one = (bool)false;
			two = (bool)true;
			three = (bool)true;
			four = (bool)true;
		}
		if (targetCarIndex == 2 && two)
		{
			shownCar2 = (GameObject)UnityEngine.Object.Instantiate(car2, transform.position, transform.rotation);
			if (containerTransform) shownCar2.transform.parent = containerTransform;
            if (shownCar1) UnityEngine.Object.Destroy(shownCar1);
			if (shownCar3) UnityEngine.Object.Destroy(shownCar3);
			if (shownCar4) UnityEngine.Object.Destroy(shownCar4);
			one = (bool)true;
			two = (bool)false;
			three = (bool)true;
			four = (bool)true;
		}
		if (targetCarIndex == 3 && three)
		{
			shownCar3 = (GameObject)UnityEngine.Object.Instantiate(car3, transform.position, transform.rotation);
			if (containerTransform) shownCar3.transform.parent = containerTransform;
            if (shownCar1) UnityEngine.Object.Destroy(shownCar1);
			if (shownCar2) UnityEngine.Object.Destroy(shownCar2);
			if (shownCar4) UnityEngine.Object.Destroy(shownCar4);
			one = (bool)true;
			two = (bool)true;
			three = (bool)false;
			four = (bool)true;
		}
		if (targetCarIndex == 4 && four)
		{
			shownCar4 = (GameObject)UnityEngine.Object.Instantiate(car4, transform.position, transform.rotation);
			if (containerTransform) shownCar4.transform.parent = containerTransform;
            if (shownCar1) UnityEngine.Object.Destroy(shownCar1);
			if (shownCar2) UnityEngine.Object.Destroy(shownCar2);
			if (shownCar3) UnityEngine.Object.Destroy(shownCar3);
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

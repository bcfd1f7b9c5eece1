/*
 * Shows the wheel model that matches Blackbox.chosenWheelsIndex under this object and hides the
 * rest, creating each of the four prefabs once and afterwards only toggling them. Each wheelNState
 * is 1 while that wheel still has to be shown and 2 once it is, so the work runs only on a change.
 * Choosing a different car hides everything and resets all four states, which forces the current
 * wheel to be shown again.
 */
using System;

[Serializable]
public class WheelSelection : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        // Guarantees a valid selection of 1 before the first Update.
        if (Blackbox.chosenWheelsIndex == 0)
        {
            Blackbox.chosenWheelsIndex = 1;
        }
    }

    public virtual void Update()
    {
        // previouslyChosenCarNumber starts at 0, so the first Update with a nonzero car index
        // takes this reset path.
        if (previouslyChosenCarNumber != Blackbox.getChosenCarIndex())
        {
            previouslyChosenCarNumber = Blackbox.getChosenCarIndex();
            Disable(selectionwheel1);
            Disable(selectionwheel2);
            Disable(selectionwheel3);
            Disable(selectionwheel4);
            wheel1State = 1;
            wheel2State = 1;
            wheel3State = 1;
            wheel4State = 1;
            // Any index below 1 becomes 1; indexes above 4 match no branch and leave every wheel
            // hidden.
            if (Blackbox.chosenWheelsIndex == 0 || Blackbox.chosenWheelsIndex < 1)
            {
                Blackbox.chosenWheelsIndex = 1;
            }
        }
        if (Blackbox.chosenWheelsIndex == 1 && wheel1State == 1)
        {
            if (selectionwheel1)
            {
                // A copy made earlier is reused by reactivating it instead of instantiating again.
                selectionwheel1.SetActiveRecursively(true);
            }
            else
            {
                // New copies take this object's pose and are parented to it so they move with it.
                selectionwheel1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(Wheel1, transform.position, transform.rotation);
                selectionwheel1.transform.parent = transform;
            }
            Disable(selectionwheel2);
            Disable(selectionwheel3);
            Disable(selectionwheel4);
            // Marking this wheel as shown stops the branch from repeating every frame until its
            // state is set back to 1.
            wheel1State = 2;
            wheel2State = 1;
            wheel3State = 1;
            wheel4State = 1;
        }
        if (Blackbox.chosenWheelsIndex == 2 && wheel2State == 1)
        {
            if (selectionwheel2)
            {
                selectionwheel2.SetActiveRecursively(true);
            }
            else
            {
                selectionwheel2 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(Wheel2, transform.position, transform.rotation);
                selectionwheel2.transform.parent = transform;
            }
            Disable(selectionwheel1);
            Disable(selectionwheel3);
            Disable(selectionwheel4);
            wheel2State = 2;
            wheel1State = 1;
            wheel3State = 1;
            wheel4State = 1;
        }
        if (Blackbox.chosenWheelsIndex == 3 && wheel3State == 1)
        {
            if (selectionwheel3)
            {
                selectionwheel3.SetActiveRecursively(true);
            }
            else
            {
                selectionwheel3 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(Wheel3, transform.position, transform.rotation);
                selectionwheel3.transform.parent = transform;
            }
            Disable(selectionwheel1);
            Disable(selectionwheel2);
            Disable(selectionwheel4);
            wheel3State = 2;
            wheel4State = 1;
            wheel2State = 1;
            wheel1State = 1;
        }
        if (Blackbox.chosenWheelsIndex == 4 && wheel4State == 1)
        {
            if (selectionwheel4)
            {
                selectionwheel4.SetActiveRecursively(true);
            }
            else
            {
                selectionwheel4 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(Wheel4, transform.position, transform.rotation);
                selectionwheel4.transform.parent = transform;
            }
            Disable(selectionwheel1);
            Disable(selectionwheel3);
            Disable(selectionwheel2);
            wheel4State = 2;
            wheel1State = 1;
            wheel3State = 1;
            wheel2State = 1;
        }
    }

    /// <summary>
    /// Accepts a missing reference, so wheels that were never created are simply skipped.
    /// </summary>
    public virtual void Disable(UnityEngine.GameObject gameObjectRef)
    {
        if (gameObjectRef)
        {
            gameObjectRef.SetActiveRecursively(false);
        }
    }

    public UnityEngine.GameObject Wheel1;

    public UnityEngine.GameObject Wheel2;

    public UnityEngine.GameObject Wheel3;

    public UnityEngine.GameObject Wheel4;

    private UnityEngine.GameObject selectionwheel1;

    private UnityEngine.GameObject selectionwheel2;

    private UnityEngine.GameObject selectionwheel3;

    private UnityEngine.GameObject selectionwheel4;

    private int wheel1State = 1;

    private int wheel2State = 1;

    private int wheel3State = 1;

    private int wheel4State = 1;

    private int previouslyChosenCarNumber;
}

/// <summary>
/// Whether one wheel of the truck is off the ground; Wheel writes it, Car reads the four of them.
/// </summary>
[System.Serializable]
public class WheelInAirInfo
{
    public bool inAir;
}

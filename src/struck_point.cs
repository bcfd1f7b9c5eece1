/// <summary>
/// When enabled and a layer 8 collider enters, this looks up eight car-related components on the
/// entering object. If it carries any of them, it marks the player stuck. The results are stored in
/// fields but read only within the same call.
/// </summary>
[System.Serializable]
public class struck_point : UnityEngine.MonoBehaviour
{
	private carbody carBodyPart;

	private Wheel wheelPart;

	private Car carPart;

	private DestoryMe destroyMePart;

	private DestoryMeWheel1 destroyMeWheel1Part;

	private DestoryMeWheel2 destroyMeWheel2Part;

	private DestoryMeWheel3 destroyMeWheel3Part;

	private Car_engine_tyer_Sound engineSoundPart;

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (!enabled)
		{
			return;
		}
		if (enabled && other.gameObject.layer == 8)
		{
			carBodyPart = other.gameObject.GetComponent<carbody>();
			wheelPart = other.gameObject.GetComponent<Wheel>();
			carPart = other.gameObject.GetComponent<Car>();
			destroyMePart = other.gameObject.GetComponent<DestoryMe>();
			destroyMeWheel1Part = other.gameObject.GetComponent<DestoryMeWheel1>();
			destroyMeWheel2Part = other.gameObject.GetComponent<DestoryMeWheel2>();
			destroyMeWheel3Part = other.gameObject.GetComponent<DestoryMeWheel3>();
			engineSoundPart = other.gameObject.GetComponent<Car_engine_tyer_Sound>();
			// Unity's Object-to-bool conversion is false for missing or destroyed components, so
			// this is true when at least one of the eight is present.
			if (carBodyPart || wheelPart || carPart || destroyMePart || destroyMeWheel1Part || destroyMeWheel2Part || destroyMeWheel3Part || engineSoundPart)
			{
				// This is the same stuck call CheckpointTrigger2 makes after a repeated
				// checkpoint.
				Blackbox.setPlayerStuck(true, false);
			}
		}
	}

	public virtual void Main()
	{
	}
}

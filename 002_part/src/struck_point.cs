[System.Serializable]
public class struck_point : UnityEngine.MonoBehaviour
{
	private carbody collisionSoundEffect;

	private Wheel collisionSoundEffect1;

	private Car collisionSoundEffect2;

	private DestoryMe collisionSoundEffect3;

	private DestoryMeWheel1 collisionSoundEffect4;

	private DestoryMeWheel2 collisionSoundEffect5;

	private DestoryMeWheel3 collisionSoundEffect6;

	private Car_engine_tyer_Sound collisionSoundEffect7;

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (!enabled)
		{
			return;
		}
		if (enabled && other.gameObject.layer == 8)
		{
			collisionSoundEffect = other.gameObject.GetComponent<carbody>();
			collisionSoundEffect1 = other.gameObject.GetComponent<Wheel>();
			collisionSoundEffect2 = other.gameObject.GetComponent<Car>();
			collisionSoundEffect3 = other.gameObject.GetComponent<DestoryMe>();
			collisionSoundEffect4 = other.gameObject.GetComponent<DestoryMeWheel1>();
			collisionSoundEffect5 = other.gameObject.GetComponent<DestoryMeWheel2>();
			collisionSoundEffect6 = other.gameObject.GetComponent<DestoryMeWheel3>();
			collisionSoundEffect7 = other.gameObject.GetComponent<Car_engine_tyer_Sound>();
			if (collisionSoundEffect || collisionSoundEffect1 || collisionSoundEffect2 || collisionSoundEffect3 || collisionSoundEffect4 || collisionSoundEffect5 || collisionSoundEffect6 || collisionSoundEffect7)
			{
				Blackbox.setPlayerStuck(true, false);
			}
		}
	}

	public virtual void Main()
	{
	}
}

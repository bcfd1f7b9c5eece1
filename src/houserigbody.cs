/// <summary>
/// On the first entry by a layer 8 collider, this wakes every child Rigidbody_Sleep1, picks the
/// dollar reward from the car's motor speed, and spawns the particle prefab matching that amount.
/// It then plays its sound and destroys itself after 15 seconds. Start caches the child components
/// and the audio volume, so it must run before a trigger arrives. The ones flag limits all of this
/// to a single hit.
/// </summary>
[System.Serializable]
public class houserigbody : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Cleared on the first layer 8 hit so later contacts do nothing.
	/// </summary>
	private bool ones = true;

	public UnityEngine.GameObject explosion;

	private UnityEngine.GameObject dollerparticel11;

	public UnityEngine.GameObject dollerparticel10;

	public UnityEngine.GameObject dollerparticel20;

	public UnityEngine.GameObject dollerparticel30;

	public UnityEngine.GameObject dollerparticel50;

	public UnityEngine.GameObject dollerparticel60;

	public UnityEngine.GameObject dollerparticel80;

	public UnityEngine.GameObject dollerparticel100;

	public float soundVolume = 5f;

	public object explosion1;

	private int doller;

	private Rigidbody_Sleep1[] anim;

	public virtual void Start()
	{
		doller = Blackbox.gameplayDollar;
		GetComponent<UnityEngine.AudioSource>().volume = Blackbox.gameSettingsMasterVolume;
		// Only children present at Start are included; OnTriggerEnter sets rigenable on each of
		// them.
		anim = gameObject.GetComponentsInChildren<Rigidbody_Sleep1>();
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.layer == 8 && ones)
		{
			int i = 0;
			Rigidbody_Sleep1[] components = anim;
			int length = components.Length;
			while (i < length)
			{
				components[i].rigenable = true;
				i++;
			}
			ones = false;
			// Speed must be above 20 and at most 60; for example, 40 gives gameplayDollar1, while
			// 20 or less leaves gameplayDollar at its earlier value.
			if (!(Blackbox.gameplayCarMotorSpeed <= 20f) && !(Blackbox.gameplayCarMotorSpeed > 60f))
			{
				Blackbox.gameplayDollar = Blackbox.gameplayDollar1;
				Blackbox.gameplayDollarDisplay = Blackbox.gameplayDollar1;
			}
			// Above 60 gives doller2; the two ranges do not overlap, so at most one branch runs.
			if (!(Blackbox.gameplayCarMotorSpeed <= 60f))
			{
				Blackbox.gameplayDollar = Blackbox.doller2;
				Blackbox.gameplayDollarDisplay = Blackbox.doller2;
			}
			// Only 10, 20, 30, 50, 60, 80 and 100 have prefabs; any other amount spawns no
			// particles.
			if (Blackbox.gameplayDollar == 10)
			{
				dollerparticel11 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(dollerparticel10, transform.position, transform.rotation);
			}
			if (Blackbox.gameplayDollar == 20)
			{
				dollerparticel11 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(dollerparticel20, transform.position, transform.rotation);
			}
			if (Blackbox.gameplayDollar == 30)
			{
				dollerparticel11 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(dollerparticel30, transform.position, transform.rotation);
			}
			if (Blackbox.gameplayDollar == 50)
			{
				dollerparticel11 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(dollerparticel50, transform.position, transform.rotation);
			}
			if (Blackbox.gameplayDollar == 60)
			{
				dollerparticel11 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(dollerparticel60, transform.position, transform.rotation);
			}
			if (Blackbox.gameplayDollar == 80)
			{
				dollerparticel11 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(dollerparticel80, transform.position, transform.rotation);
			}
			if (Blackbox.gameplayDollar == 100)
			{
				dollerparticel11 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(dollerparticel100, transform.position, transform.rotation);
			}
			GetComponent<UnityEngine.AudioSource>().Play();
			// The 15 second delay keeps the object alive while the sound plays and the released
			// bodies move.
			UnityEngine.Object.Destroy(gameObject, 15);
		}
	}

	public virtual void Main()
	{
	}
}

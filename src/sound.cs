/// <summary>
/// Plays this AudioSource once each time Blackbox.boatsound becomes nonzero, then clears it; Start
/// clears any earlier request.
/// </summary>
[System.Serializable]
public class sound : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		Blackbox.boatsound = 0;
	}

	public virtual void Update()
	{
		if (Blackbox.boatsound != 0)
		{
			GetComponent<UnityEngine.AudioSource>().Play();
			Blackbox.boatsound = 0;
		}
	}

	public virtual void Main()
	{
	}
}

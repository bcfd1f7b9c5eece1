/// <summary>
/// Holds a shouldBeEnabled flag, but Awake and Main do nothing with it.
/// </summary>
[System.Serializable]
public class setEnabledInStandalone : UnityEngine.MonoBehaviour
{
	public bool shouldBeEnabled = true;

	public virtual void Awake()
	{
	}

	public virtual void Main()
	{
	}
}

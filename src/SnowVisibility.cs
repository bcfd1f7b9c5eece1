/// <summary>
/// Copies display into this object's Renderer enabled flag every frame to show or hide it.
/// </summary>
[System.Serializable]
public class SnowVisibility : UnityEngine.MonoBehaviour
{
	public bool display = true;

	public virtual void Update()
	{
		GetComponent<UnityEngine.Renderer>().enabled = display;
	}

	public virtual void Main()
	{
	}
}

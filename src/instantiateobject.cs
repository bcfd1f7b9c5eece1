/// <summary>
/// Spawns one copy of object at this transform on the first frame create is true; ones blocks later
/// spawns.
/// </summary>
[System.Serializable]
public class instantiateobject : UnityEngine.MonoBehaviour
{
	public bool create;

	public UnityEngine.GameObject @object;

	private bool ones = true;

	public virtual void Update()
	{
		if (create && ones)
		{
			UnityEngine.Object.Instantiate(@object, transform.position, transform.rotation);
			ones = false;
		}
	}

	public virtual void Main()
	{
	}
}

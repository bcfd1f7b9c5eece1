/// <summary>
/// On Start, finds a customize_menu_camera in the scene and sets its mainMenu3DObjectsContainer to
/// this object; with none found, nothing is set.
/// </summary>
[System.Serializable]
public class setReferenceToMe : UnityEngine.MonoBehaviour
{
	private customize_menu_camera globalMenuController;

	public virtual void Start()
	{
		globalMenuController = UnityEngine.Object.FindObjectOfType(typeof(customize_menu_camera)) as customize_menu_camera;
		if (globalMenuController != null)
		{
			globalMenuController.mainMenu3DObjectsContainer = gameObject;
		}
	}

	public virtual void Main()
	{
	}
}

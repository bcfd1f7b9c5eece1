/// <summary>
/// On Start, registers this object as mainMenu3DObjectsContainer2 on a found customize_menu_camera,
/// then deactivates it and its children whether or not one was found.
/// </summary>
[System.Serializable]
public class setReferenceToMe2 : UnityEngine.MonoBehaviour
{
	private customize_menu_camera globalMenuController;

	public virtual void Start()
	{
		globalMenuController = UnityEngine.Object.FindObjectOfType(typeof(customize_menu_camera)) as customize_menu_camera;
		if (globalMenuController != null)
		{
			globalMenuController.mainMenu3DObjectsContainer2 = gameObject;
		}
		gameObject.SetActiveRecursively(false);
	}

	public virtual void Main()
	{
	}
}

using UnityEngine;

/// <summary>
/// The script of scene bareBonesLoadingScene: loads the scene that the level selection chose (Blackbox.sceneToSwitchTo).
/// </summary>
[System.Serializable]
public class bareBonesLoadingScene : MonoBehaviour
{
    public virtual void Start()
    {
        Application.LoadLevel(Blackbox.sceneToSwitchTo);
    }
}

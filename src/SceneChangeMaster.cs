using UnityEngine;

/// <summary>
/// Puts the scenes back in the state that the next login starts from.
/// </summary>
public class SceneChangeMaster : MonoBehaviour
{
    private static SceneChangeMaster mInstance = null;

    /// <summary>
    /// Null until one is in the scene.
    /// </summary>
    public static SceneChangeMaster Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        mInstance = this;
    }

    /// <summary>
    /// The town on, the battle off.
    /// </summary>
    public void InitTownScene()
    {
        SceneManager.Instance.Obj_Town.SetActive(true);
        SceneManager.Instance.Obj_Battle.SetActive(false);
    }
}

using UnityEngine;

/// <summary>
/// Holds the town's buff manager and ticks its timers each frame.
/// </summary>
public class ObjectManager : MonoBehaviour
{
    private static ObjectManager mInstance = null;

    public TownBuffManager mTownBuffManager = new TownBuffManager();
    public bool IsServerWarnning;

    /// <summary>
    /// Null until one is in the scene.
    /// </summary>
    public static ObjectManager Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        mInstance = this;
    }

    void Update()
    {
        mTownBuffManager.Update2(Time.deltaTime);
    }

    public void SetServerWarnning(bool bShow)
    {
        IsServerWarnning = bShow;
    }
}

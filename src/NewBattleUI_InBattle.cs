using UnityEngine;

/// <summary>
/// The battle's own UI: it ends the battle and takes the player back to the town.
/// </summary>
public class NewBattleUI_InBattle : MonoBehaviour
{
    private static NewBattleUI_InBattle mInstance = null;

    public bool IsWin;

    public static NewBattleUI_InBattle Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        mInstance = this;
    }

    /// <summary>
    /// No server answers here, so the battle ends at once.
    /// </summary>
    public void ReqBattleEnd(bool bWin)
    {
        IsWin = bWin;
        SceneManager.Instance.LoadScene(eSceneType.TOWN);
    }
}

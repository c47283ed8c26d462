/*
 * Debug handlers: one requests battle end through the in-battle UI singleton, the other writes a
 * log using the local user's nick.
 */
using UnityEngine;

public class NewBattleUI_Debug : MonoBehaviour
{
    public UIButton Btn_TestResult;
    public UIButton Btn_AutoAttack;

    private void OnClick_TestResult(GameObject kObject)
    {
        NewBattleUI_InBattle.Instance.ReqBattleEnd(false);
    }
    
    private void OnClickSaveLog(GameObject kObject)
    {
        DebugUtil.WriteLog(UserDataManager.Instance.GetMyNick(), true);
    }
}

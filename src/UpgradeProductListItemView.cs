using UnityEngine;

/// <summary>
/// One entry of a building's product list: the item's image and name, and its lock with the warning.
/// </summary>
public class UpgradeProductListItemView : MonoBehaviour
{
    public UISprite ItemImage;
    public UILabel ItemName;
    public UILabel ProductWanning;
    public GameObject Obj_Lock;
    public ItemSkillDataView View_SkillData;
    public LongTouchDelegator Msg_LongTouchDelegator;
    public UIButtonMessage Msg_SelectBtn;

    public void OnLock()
    {
        Obj_Lock.SetActive(true);
    }

    public void OffLock()
    {
        Obj_Lock.SetActive(false);
    }
}

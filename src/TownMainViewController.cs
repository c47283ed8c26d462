using UnityEngine;

/// <summary>
/// The town's main view: which view is shown, the list of the town's buffs and the town's residents.
/// </summary>
public class TownMainViewController : MonoBehaviour
{
    public enum ViewType
    {
        TownMain,
        TownMenu,
    }

    public ViewType NowViewType;
    public UIGrid Grid_BuffList;
    public GameObject Obj_ResidentRoot;

    /// <summary>
    /// Rebuilds the buff list: one entry, named by the buff's index, per buff with time left.
    /// </summary>
    public void UpdateViewList()
    {
        for (int i = 0; i < Grid_BuffList.transform.childCount; i++)
        {
            Destroy(Grid_BuffList.transform.GetChild(i).gameObject);
        }

        foreach (WD_Struct.BuffInfo BuffInfo in UserDataManager.Instance.MyBuffList.elementVector)
        {
            if (BuffInfo.m_fRemainSec <= 0)
                continue;

            GameObject BuffListItem = new GameObject(BuffInfo.m_nBuffIndex.ToString());
            BuffListItem.transform.parent = Grid_BuffList.transform;
        }

        Grid_BuffList.Reposition();
    }

    public void ClearResident(bool bFlag)
    {
        for (int i = 0; i < Obj_ResidentRoot.transform.childCount; i++)
        {
            Destroy(Obj_ResidentRoot.transform.GetChild(i).gameObject);
        }
    }
}

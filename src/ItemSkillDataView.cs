using UnityEngine;

/// <summary>
/// Shows an item's data; it keeps which item that is.
/// </summary>
public class ItemSkillDataView : MonoBehaviour
{
    public int ItemIndex;

    public void SettingItemIndex(int Index)
    {
        ItemIndex = Index;
    }
}

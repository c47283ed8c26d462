/*
 * Holds what every building info panel shares: opening the window with the sub description hidden,
 * showing the level from the building table, and writing one stat into a label. Each stat setter
 * comes in two forms: the table value alone, for a bare table index, or the table value plus the
 * placed building's bonus from the user's BuildingInfo. The DefaultBuilding overloads read only
 * its TableIndex, so subclasses choose which setter to call.
 */
using UnityEngine;

/// <summary>
/// Base of the building info panels: the window, the level, the sub description and the stat labels.
/// A placed building's stats are the table's plus that building's own bonus.
/// </summary>
public class BuildingInfoUI : MonoBehaviour
{
    public GameObject BuildingInfoWindowObj;
    public GameObject Obj_SubDesc;
    public UILabel BuildingInfo_Level;

    /// <summary>
    /// Gets the messages of the panel's buttons.
    /// </summary>
    public GameObject MsgTargetObj;

    protected void SettingUIBase(DefaultBuilding thisDefaultBuilding)
    {
        SettingUIBase(thisDefaultBuilding.TableIndex);
    }

    protected void SettingUIBase(int BuildingIndex)
    {
        BuildingInfoWindowObj.SetActive(true);
        // Every open hides the sub description, so it never stays up from the building shown
        // before.
        Obj_SubDesc.SetActive(false);
        UpdateUIBase(BuildingIndex);
    }

    protected void UpdateUIBase(DefaultBuilding thisDefaultBuilding)
    {
        UpdateUIBase(thisDefaultBuilding.TableIndex);
    }

    protected void UpdateUIBase(int BuildingIndex)
    {
        // The index must have a BuildingBase row, here and in every setter below; with no row the
        // lookup gives null and this line throws.
        BuildingInfo_Level.text = TableManager.GetBuildingInfo(BuildingIndex).BuildingLevel.ToString();
    }

    public void OnSubDesc()
    {
        Obj_SubDesc.SetActive(true);
    }

    protected void SettingUI_HP(ref UILabel Label, int BuildingIndex)
    {
        Label.text = TableManager.GetBuildingInfo(BuildingIndex).BuildingHP.ToString();
    }

    /// <summary>
    /// Adds the placed building's bonus: table 3001's HP of 800 with an m_nAddHP of 100 shows
    /// "900".
    /// </summary>
    protected void SettingUI_HP(ref UILabel Label, int BuildingIndex, WD_Struct.BuildingInfo BuildingInfo)
    {
        Label.text = (TableManager.GetBuildingInfo(BuildingIndex).BuildingHP + BuildingInfo.m_nAddHP).ToString();
    }

    protected void SettingUI_DP(ref UILabel Label, int BuildingIndex)
    {
        Label.text = TableManager.GetBuildingInfo(BuildingIndex).BuildingDP.ToString();
    }

    protected void SettingUI_DP(ref UILabel Label, int BuildingIndex, WD_Struct.BuildingInfo BuildingInfo)
    {
        Label.text = (TableManager.GetBuildingInfo(BuildingIndex).BuildingDP + BuildingInfo.m_nAddDP).ToString();
    }

    protected void SettingUI_AP(ref UILabel Label, int BuildingIndex)
    {
        Label.text = TableManager.GetBuildingInfo(BuildingIndex).BuildingAP.ToString();
    }

    protected void SettingUI_AP(ref UILabel Label, int BuildingIndex, WD_Struct.BuildingInfo BuildingInfo)
    {
        Label.text = (TableManager.GetBuildingInfo(BuildingIndex).BuildingAP + BuildingInfo.m_nAddAP).ToString();
    }

    protected void SettingUI_ARange(ref UILabel Label, int BuildingIndex)
    {
        Label.text = TableManager.GetBuildingInfo(BuildingIndex).AttackRange.ToString();
    }

    /// <summary>
    /// Float sums print without trailing zeros: 6.5 + 0.5 shows "7", and 1.25 + 0.25 shows "1.5".
    /// </summary>
    protected void SettingUI_ARange(ref UILabel Label, int BuildingIndex, WD_Struct.BuildingInfo BuildingInfo)
    {
        Label.text = (TableManager.GetBuildingInfo(BuildingIndex).AttackRange + BuildingInfo.m_fAddRange).ToString();
    }

    protected void SettingUI_ASpeed(ref UILabel Label, int BuildingIndex)
    {
        Label.text = TableManager.GetBuildingInfo(BuildingIndex).AttackSpeed.ToString();
    }

    protected void SettingUI_ASpeed(ref UILabel Label, int BuildingIndex, WD_Struct.BuildingInfo BuildingInfo)
    {
        Label.text = (TableManager.GetBuildingInfo(BuildingIndex).AttackSpeed + BuildingInfo.m_fAddASpeed).ToString();
    }
}

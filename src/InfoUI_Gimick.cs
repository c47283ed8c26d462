/*
 * Fills the panel for gimmick buildings with base details, HP, DP and an optional second
 * description from the special-description table. ClearList empties a needed-item grid. The
 * UpdateUI overloads refresh only the base part. Only the placed-building SettingUI calls
 * OnSubDesc.
 */
using UnityEngine;
using System;

[Serializable]
public class InfoUI_Gimick : BuildingInfoUI
{
    public UILabel BuildingInfo_BuildingHP;
    public UILabel BuildingInfo_BuildingDP;

    public UIGrid InfoNeedItemListGrid;
    public GameObject InfoNeedListPrefab;

    public UILabel Label_Desc2;

    public void SettingUI(DefaultBuilding thisDefaultBuilding)
    {
        SettingUIBase(thisDefaultBuilding);
        OnSubDesc();
        SettingUI_HP(ref BuildingInfo_BuildingHP, thisDefaultBuilding.TableIndex);
        SettingUI_DP(ref BuildingInfo_BuildingDP, thisDefaultBuilding.TableIndex);

        // The second description label is optional; when present it gets the special description
        // for the table index.
        if (Label_Desc2!=null)
        {
            Label_Desc2.text = TableManager.GetBuildingSpecialDescForTableIndex(thisDefaultBuilding.TableIndex);
        }
    }

    public void SettingUI(int BuildingIndex)
    {
        SettingUIBase(BuildingIndex);
        SettingUI_HP(ref BuildingInfo_BuildingHP, BuildingIndex);
        SettingUI_DP(ref BuildingInfo_BuildingDP, BuildingIndex);

        if (Label_Desc2 != null)
        {
            Label_Desc2.text = TableManager.GetBuildingSpecialDescForTableIndex(BuildingIndex);
        }
    }

    public void ClearList()
    {
        // Children are destroyed at the end of the frame, so the index loop sees every child
        // before the grid is told to reposition.
        for (int i = 0; i < InfoNeedItemListGrid.transform.childCount; i++)
        {
            GameObject.Destroy(InfoNeedItemListGrid.transform.GetChild(i).gameObject);
        }

        InfoNeedItemListGrid.repositionNow = true;
        InfoNeedItemListGrid.Reposition();
    }

    public void UpdateUI(DefaultBuilding thisDefaultBuilding)
    {
        UpdateUIBase(thisDefaultBuilding);
    }

    public void UpdateUI(int BuildingIndex)
    {
        UpdateUIBase(BuildingIndex);
    }
}

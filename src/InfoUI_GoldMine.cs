/*
 * Shows a gold-producing building's panel: base details, HP, DP, an output value and a capacity
 * value from the building function table. Each DefaultBuilding overload does the same work as the
 * index overload, using the building's TableIndex. SettingUI fills every label. UpdateUI refreshes
 * the base part, then both output and capacity through UpdateContents. Only the placed-building
 * SettingUI calls OnSubDesc.
 */
using UnityEngine;
using System;

[Serializable]
public class InfoUI_GoldMine : BuildingInfoUI
{
    public UILabel BuildingInfo_BuildingHP;
    public UILabel BuildingInfo_BuildingDP;

    public UILabel BuildingInfo_BuildingOP;
    public UILabel BuildingInfo_BuildingCAP;

    public void SettingUI(DefaultBuilding thisDefaultBuilding)
    {
        SettingUIBase(thisDefaultBuilding);
        OnSubDesc();
        SettingUI_HP(ref BuildingInfo_BuildingHP, thisDefaultBuilding.TableIndex);
		SettingUI_DP(ref BuildingInfo_BuildingDP, thisDefaultBuilding.TableIndex);
        SettingUI_OP(thisDefaultBuilding);
        SettingUI_CAP(thisDefaultBuilding);
    }

    public void SettingUI(int BuildingIndex)
    {
        SettingUIBase(BuildingIndex);
        SettingUI_HP(ref BuildingInfo_BuildingHP, BuildingIndex);
        SettingUI_DP(ref BuildingInfo_BuildingDP, BuildingIndex);


        SettingUI_OP(BuildingIndex);
        SettingUI_CAP(BuildingIndex);
    }

    public void UpdateUI(DefaultBuilding thisDefaultBuilding)
    {
        UpdateUIBase(thisDefaultBuilding);

        UpdateContents(thisDefaultBuilding);
    }

    public void UpdateUI(int BuildingIndex)
    {
        UpdateUIBase(BuildingIndex);

        UpdateContents(BuildingIndex);
    }

    public void UpdateContents(DefaultBuilding thisDefaultBuilding)
    {
        // Output and capacity are both recomputed on each update, so a table change shows up
        // without a full SettingUI.
        SettingUI_OP(thisDefaultBuilding);
        SettingUI_CAP(thisDefaultBuilding);
    }

    public void UpdateContents(int BuildingIndex)
    {
        SettingUI_OP(BuildingIndex);
        SettingUI_CAP(BuildingIndex);
    }

    public void SettingUI_OP(DefaultBuilding thisDefaultBuilding)
    {
        // GoldTickSec is scaled by 3600, rounded and cast to int, so 1.5 gives 5400.
        // StarResourceProduct is fixed at 0, so the total equals BuildingOP.
        int BuildingOP = (int)Mathf.Round(TableManager.GetBuildingFunctionInfo(thisDefaultBuilding.TableIndex).GoldTickSec * 3600f);
        int StarResourceProduct = 0;
        int TotalProduct = BuildingOP + StarResourceProduct;

        BuildingInfo_BuildingOP.text = TotalProduct.ToString();
    }

    public void SettingUI_OP(int BuildingIndex)
    {
        int BuildingOP = (int)Mathf.Round(TableManager.GetBuildingFunctionInfo(BuildingIndex).GoldTickSec * 3600f);
        int StarResourceProduct = 0;
        int TotalProduct = BuildingOP + StarResourceProduct;

        BuildingInfo_BuildingOP.text = TotalProduct.ToString();
    }

    public void SettingUI_CAP(DefaultBuilding thisDefaultBuilding)
    {
        // MaxGold is rounded with Mathf.Round and printed as the resulting float, so 2000.6 shows
        // as "2001".
        BuildingInfo_BuildingCAP.text = Mathf.Round(TableManager.GetBuildingFunctionInfo(thisDefaultBuilding.TableIndex).MaxGold).ToString();
    }

    public void SettingUI_CAP(int BuildingIndex)
    {
        BuildingInfo_BuildingCAP.text = Mathf.Round(TableManager.GetBuildingFunctionInfo(BuildingIndex).MaxGold).ToString();
    }
}

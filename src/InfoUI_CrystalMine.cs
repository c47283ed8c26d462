/*
 * Shows a mine's panel: base details, HP, DP, an output figure and a capacity figure, all read
 * from the building function table by table index. Each DefaultBuilding overload does the same
 * work as the index overload, using the building's TableIndex. SettingUI fills every label.
 * UpdateUI refreshes the base part and then, through UpdateContents, only the output label, so
 * capacity keeps whatever SettingUI last wrote. Only the placed-building SettingUI calls OnSubDesc
 * before the stats.
 */
using UnityEngine;
using System;

[Serializable]
public class InfoUI_CrystalMine : BuildingInfoUI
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
        // Only the output is refreshed here; the capacity label is not touched on update.
        SettingUI_OP(thisDefaultBuilding);
    }

    public void UpdateContents(int BuildingIndex)
    {
        SettingUI_OP(BuildingIndex);
    }

    public void SettingUI_OP(DefaultBuilding thisDefaultBuilding)
    {
        // ManaStoneTicSec is scaled by 3600, rounded and cast to int, so a rate of 0.25 gives 900.
        // StarResourceProduct is fixed at 0, so the total equals BuildingOP.
        int BuildingOP = (int)Mathf.Round(TableManager.GetBuildingFunctionInfo(thisDefaultBuilding.TableIndex).ManaStoneTicSec * 3600f);
        int StarResourceProduct = 0;
        int TotalProduct = BuildingOP + StarResourceProduct;

        BuildingInfo_BuildingOP.text = TotalProduct.ToString();
    }

    public void SettingUI_OP(int BuildingIndex)
    {
        int BuildingOP = (int)Mathf.Round(TableManager.GetBuildingFunctionInfo(BuildingIndex).ManaStoneTicSec * 3600f);
        int StarResourceProduct = 0;
        int TotalProduct = BuildingOP + StarResourceProduct;

        BuildingInfo_BuildingOP.text = TotalProduct.ToString();
    }

    public void SettingUI_CAP(DefaultBuilding thisDefaultBuilding)
    {
        // Mathf.Round returns a float, which is printed directly, so a cap of 1500.4 shows as
        // "1500".
        BuildingInfo_BuildingCAP.text = Mathf.Round(TableManager.GetBuildingFunctionInfo(thisDefaultBuilding.TableIndex).MaxManaStone).ToString();
    }

    public void SettingUI_CAP(int BuildingIndex)
    {
        BuildingInfo_BuildingCAP.text = Mathf.Round(TableManager.GetBuildingFunctionInfo(BuildingIndex).MaxManaStone).ToString();
    }
}

/*
 * Shows the soul-producing statue's panel: base details, HP, DP, an output value from SoulTicSec
 * and a capacity value from MaxSoul. Each DefaultBuilding overload does the same work as the index
 * overload, using the building's TableIndex. SettingUI fills every label. UpdateUI refreshes the
 * base part, then output and capacity through UpdateContents. Only the placed-building SettingUI
 * calls OnSubDesc.
 */
using UnityEngine;
using System;

[Serializable]
public class InfoUI_StatueofEarthGoddess : BuildingInfoUI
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
        // Both figures are recomputed from the table on every update.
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
        // SoulTicSec is scaled by 3600, rounded and cast to int, so 0.1 gives 360.
        // StarResourceProduct is fixed at 0, so the total equals BuildingOP.
        int BuildingOP = (int)Mathf.Round(TableManager.GetBuildingFunctionInfo(thisDefaultBuilding.TableIndex).SoulTicSec * 3600f);
        int StarResourceProduct = 0;

        int TotalProduct = BuildingOP + StarResourceProduct;

        BuildingInfo_BuildingOP.text = TotalProduct.ToString();
    }

    public void SettingUI_OP(int BuildingIndex)
    {
        int BuildingOP = (int)Mathf.Round(TableManager.GetBuildingFunctionInfo(BuildingIndex).SoulTicSec * 3600f);
        int StarResourceProduct = 0;

        int TotalProduct = BuildingOP + StarResourceProduct;

        BuildingInfo_BuildingOP.text = TotalProduct.ToString();
    }

    public void SettingUI_CAP(DefaultBuilding thisDefaultBuilding)
    {
        // MaxSoul is rounded with Mathf.Round and printed as the resulting float, so 799.7 shows
        // as "800".
        BuildingInfo_BuildingCAP.text = Mathf.Round(TableManager.GetBuildingFunctionInfo(thisDefaultBuilding.TableIndex).MaxSoul).ToString();
    }

    public void SettingUI_CAP(int BuildingIndex)
    {
        BuildingInfo_BuildingCAP.text = Mathf.Round(TableManager.GetBuildingFunctionInfo(BuildingIndex).MaxSoul).ToString();
    }
}

/*
 * Fills the storehouse panel with base details, HP and DP, the user's item count and warehouse
 * limit, and three resource caps from the building function table. SettingItemCount does the count
 * and cap work for both SettingUI overloads. UpdateUI refreshes only the base part, so the counts
 * stay as SettingUI last set them. Only the placed-building SettingUI calls OnSubDesc.
 */
using UnityEngine;
using System;

[Serializable]
public class InfoUI_StoreHouse : BuildingInfoUI
{
    public UILabel BuildingInfo_BuildingHP;
    public UILabel BuildingInfo_BuildingDP;

    public UILabel BuildingInfo_ItemCount;
    public UILabel BuildingInfo_ItemMaxCount;

    public UILabel BuildingInfo_Have_Gold;
    public UILabel BuildingInfo_Have_Mana;
    public UILabel BuildingInfo_Have_Soul;

    public void SettingUI(DefaultBuilding thisDefaultBuilding)
    {
        SettingUIBase(thisDefaultBuilding);
        OnSubDesc();
		SettingUI_HP(ref BuildingInfo_BuildingHP, thisDefaultBuilding.TableIndex);
		SettingUI_DP(ref BuildingInfo_BuildingDP, thisDefaultBuilding.TableIndex);
        SettingItemCount(thisDefaultBuilding.TableIndex);
    }

    public void SettingUI(int BuildingIndex)
    {
        SettingUIBase(BuildingIndex);
        SettingUI_HP(ref BuildingInfo_BuildingHP, BuildingIndex);
        SettingUI_DP(ref BuildingInfo_BuildingDP, BuildingIndex);
        SettingItemCount(BuildingIndex);
    }

    public void UpdateUI(DefaultBuilding thisDefaultBuilding)
    {
        UpdateUIBase(thisDefaultBuilding);
    }

    public void UpdateUI(int BuildingIndex)
    {
        UpdateUIBase(BuildingIndex);
    }

    public void SettingItemCount(int BuildingIndex)
    {
        // The item count and maximum come from the user's data, not from BuildingIndex, so they
        // are the same for any storehouse shown.
        BuildingInfo_ItemCount.text = UserDataManager.Instance.GetMyItemCount().ToString();
        BuildingInfo_ItemMaxCount.text = UserDataManager.Instance.GetWareHouseMaxCount().ToString();
        // The three cap labels are written only when a function row exists for the index.
        // Otherwise they keep their previous text. Each cap is formatted through
        // NumberFormatConverter.
        if (TableManager.GetBuildingFunctionInfo(BuildingIndex) != null)
        {
            BuildingInfo_Have_Gold.text = TownMaster.Instance.NumberFormatConverter(TableManager.GetBuildingFunctionInfo(BuildingIndex).MaxGold);
            BuildingInfo_Have_Mana.text = TownMaster.Instance.NumberFormatConverter(TableManager.GetBuildingFunctionInfo(BuildingIndex).MaxManaStone);
            BuildingInfo_Have_Soul.text = TownMaster.Instance.NumberFormatConverter(TableManager.GetBuildingFunctionInfo(BuildingIndex).MaxSoul);
        }
    }
}

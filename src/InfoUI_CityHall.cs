/*
 * Fills a building-info panel with the shared base details, HP, DP and a population figure, either
 * for a placed building or for a bare table index. The UpdateUI overloads refresh only the base
 * part. Of the two SettingUI overloads, only the index one calls OnSubDesc.
 */
using UnityEngine;
using System;

[Serializable]
public class InfoUI_CityHall : BuildingInfoUI
{
    public UILabel BuildingInfo_BuildingHP;
    public UILabel BuildingInfo_BuildingDP;

    public UILabel BuildingInfo_Pop;

    public void SettingUI(DefaultBuilding thisDefaultBuilding)
    {
        SettingUIBase(thisDefaultBuilding);
		SettingUI_HP(ref BuildingInfo_BuildingHP, thisDefaultBuilding.TableIndex);
		SettingUI_DP(ref BuildingInfo_BuildingDP, thisDefaultBuilding.TableIndex);
        SettingPop();
    }

    public void SettingUI(int BuildingIndex)
    {
        SettingUIBase(BuildingIndex);
        OnSubDesc();
        SettingUI_HP(ref BuildingInfo_BuildingHP, BuildingIndex);
        SettingUI_DP(ref BuildingInfo_BuildingDP, BuildingIndex);
        SettingPop();
    }

    public void UpdateUI(DefaultBuilding thisDefaultBuilding)
    {
		UpdateUIBase(thisDefaultBuilding);
    }

    public void UpdateUI(int BuildingIndex)
    {
        UpdateUIBase(BuildingIndex);
    }

    public void SettingPop()
    {
        // The population label is optional on the prefab. Its value is the user default info's
        // StartResident, so it is the same whatever building is shown.
        if (BuildingInfo_Pop != null)
        {
            BuildingInfo_Pop.text = TableManager.GetUserDafaultInfo().StartResident.ToString();
        }
    }
}

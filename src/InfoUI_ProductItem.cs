/*
 * Fills the panel for item-producing buildings with base details, HP and DP, and a grid with one
 * row for each item the building's top production entry lists. Each row gets a lock state that
 * compares the level required for that item with the shown building's level. Both SettingUI
 * overloads rebuild the grid, while UpdateUI refreshes only the base part. Only the
 * placed-building SettingUI calls OnSubDesc.
 */
using UnityEngine;
using System;

[Serializable]
public class InfoUI_ProductItem : BuildingInfoUI
{
    public UILabel BuildingInfo_BuildingHP;
    public UILabel BuildingInfo_BuildingDP;

    public UIGrid InfoProductItemListGrid;
    public GameObject InfoProductItemListPrefab;


    public void SettingUI(DefaultBuilding thisDefaultBuilding)
    {
        SettingUIBase(thisDefaultBuilding);
        OnSubDesc();
        SettingUI_HP(ref BuildingInfo_BuildingHP, thisDefaultBuilding.TableIndex);
        SettingUI_DP(ref BuildingInfo_BuildingDP, thisDefaultBuilding.TableIndex);

        SettingList(thisDefaultBuilding.TableIndex);
    }

    public void SettingUI(int BuildingIndex)
    {
        SettingUIBase(BuildingIndex);
        SettingUI_HP(ref BuildingInfo_BuildingHP, BuildingIndex);
        SettingUI_DP(ref BuildingInfo_BuildingDP, BuildingIndex);

        SettingList(BuildingIndex);
    }

    public void ClearList()
    {
        for (int i = 0; i < InfoProductItemListGrid.transform.childCount; i++)
        {
            GameObject.Destroy(InfoProductItemListGrid.transform.GetChild(i).gameObject);
        }

        InfoProductItemListGrid.repositionNow = true;
        InfoProductItemListGrid.Reposition();
    }

    public void SettingList(int BuildingIndex)
    {
        // With no grid assigned, the whole list step is skipped, including the clear.
        if (InfoProductItemListGrid != null)
        {
            ClearList();
            // The level of the shown building is the baseline each item's required level is
            // checked against.
            int ProduceBaseLevel = TableManager.GetBuildingInfo(BuildingIndex).BuildingLevel;

            foreach (int tmpItemProduceIndex in TableManager.GetBuildingMaxProduce(BuildingIndex).ItemProduceIndexs)
            {
                // An index of -1 is an empty production slot and makes no row.
                if (tmpItemProduceIndex == -1)
                {
                    continue;
                }


                GameObject ProductListItem = Instantiate(InfoProductItemListPrefab, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;

                UpgradeProductListItemView UpgradeProductListItemView_ = ProductListItem.GetComponent<UpgradeProductListItemView>();

                TownMaster.Instance.SetSpriteImage(ref UpgradeProductListItemView_.ItemImage, TableManager.GetItemBase(tmpItemProduceIndex).SpriteName, TableManager.GetItemBase(tmpItemProduceIndex).AtlasName);

                UpgradeProductListItemView_.ItemName.text = TableManager.GetItemName(tmpItemProduceIndex);



                // An item is locked when its required level is above the building's level. With a
                // required level of 5 and a building at level 3, the row is locked and its warning
                // shows the ETC string with "%1" replaced by "5". With a required level of 3 or
                // less, the row is unlocked and the warning is empty.
                if (TableManager.GetProduceBuildingLevel(BuildingIndex, tmpItemProduceIndex) > ProduceBaseLevel)
                {
                    UpgradeProductListItemView_.OnLock();
                    string tmpString = TableManager.GetETCString(350001572, eRegionCode.NONE);
                    tmpString = tmpString.Replace("%1", TableManager.GetProduceBuildingLevel(BuildingIndex, tmpItemProduceIndex).ToString());
                    UpgradeProductListItemView_.ProductWanning.text = tmpString;
                }
                else
                {
                    UpgradeProductListItemView_.OffLock();
                    UpgradeProductListItemView_.ProductWanning.text = string.Empty;
                }

                // Long touch and the select button on each row are wired to the town main view's
                // object.
                UpgradeProductListItemView_.View_SkillData.SettingItemIndex(tmpItemProduceIndex);

                UpgradeProductListItemView_.Msg_LongTouchDelegator.EventReceiver = TownMaster.Instance.TownMainView.gameObject;
                UpgradeProductListItemView_.Msg_SelectBtn.target = TownMaster.Instance.TownMainView.gameObject;
                // Each row is named after its item index, re-parented under the grid and reset to
                // local origin and unit scale.
                ProductListItem.transform.name = tmpItemProduceIndex.ToString();
                ProductListItem.transform.parent = InfoProductItemListGrid.transform;
                ProductListItem.transform.localPosition = new Vector3(0f, 0f, 0f);
                ProductListItem.transform.localScale = new Vector3(1f, 1f, 1f);

                // Any UIPanel on the instance is removed, leaving the row with no panel of its
                // own.
                if (ProductListItem.GetComponent<UIPanel>() != null)
                {
                    Destroy(ProductListItem.GetComponent<UIPanel>());
                }
            }

            // The grid is laid out once, after every row is added.
            InfoProductItemListGrid.repositionNow = true;
            InfoProductItemListGrid.Reposition();
        }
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

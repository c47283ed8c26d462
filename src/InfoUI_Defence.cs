/*
 * Builds the info panel for defence buildings: base details, five combat stats, a gem-slot view, a
 * gem-setting button and a skill list. The placed-building SettingUI reads the stored building
 * record by DBKey and hands it to every stat setter. The index SettingUI uses the table-only
 * setters and passes a freshly constructed record to the gem-slot setup. Both SettingUI overloads
 * set the gem button and slots from the town view type. Skill items are made from a prefab under a
 * grid, and their buttons send "SelectBuildingInfoSkill" to MsgTargetObj. That handler passes the
 * clicked item to SelectBuildingSkill, which shows its text and unmarks every row.
 */
using UnityEngine;
using System;


[Serializable]
public class InfoUI_Defence : BuildingInfoUI
{
    public UILabel BuildingInfo_BuildingHP;
    public UILabel BuildingInfo_BuildingDP;
    public UILabel BuildingInfo_BuildingAP;
    public UILabel BuildingInfo_BuildingRange;
    public UILabel BuildingInfo_BuildingASpeed;

    public GemSettingSlotView _GemSettingSlotView;

    public UILabel BuildingSkillName;
    public UILabel BuildingSkillDesc;
    public UILabel BuildingNoSkillLabel;
    public UIGrid BuildingSkillListGrid;
    public GameObject BuildingSkillListItemPrefab;


    public GameObject Obj_Btn_SettingGem;

    public void CloseUI()
    {
        // The window object may be unassigned, so only the hide step is guarded. The skill labels
        // are reset either way: the name is emptied and the description gets its fixed placeholder
        // text.
        if (BuildingInfoWindowObj != null)
        {
            BuildingInfoWindowObj.SetActive(false);
        }

        BuildingSkillName.text = string.Empty;
        BuildingSkillDesc.text = "보유 스킬이 없습니다.";
    }

    public void SettingUI(DefaultBuilding thisDefaultBuilding)
    {       
        // The stored record for this placed building is fetched first, so the HP through ASpeed
        // setters can use it alongside the table index.
        WD_Struct.BuildingInfo _SelectBuildingInfo = UserDataManager.Instance.GetBuildingInfoByDBKey(thisDefaultBuilding.DBKey);
        SettingUIBase(thisDefaultBuilding);
        OnSubDesc();
        SettingUI_HP(ref BuildingInfo_BuildingHP, thisDefaultBuilding.TableIndex, _SelectBuildingInfo);
		SettingUI_DP(ref BuildingInfo_BuildingDP, thisDefaultBuilding.TableIndex, _SelectBuildingInfo);
		SettingUI_AP(ref BuildingInfo_BuildingAP, thisDefaultBuilding.TableIndex, _SelectBuildingInfo);
		SettingUI_ARange(ref BuildingInfo_BuildingRange, thisDefaultBuilding.TableIndex, _SelectBuildingInfo);
		SettingUI_ASpeed(ref BuildingInfo_BuildingASpeed, thisDefaultBuilding.TableIndex, _SelectBuildingInfo);
        SettingBuildingGemSlot(_SelectBuildingInfo);

        // The gem-setting button is shown only while the town view is in TownMenu and is hidden in
        // every other view type. A missing button is skipped in both cases.
        if (TownMaster.Instance.TownMainView.NowViewType != TownMainViewController.ViewType.TownMenu)
        {
            if (Obj_Btn_SettingGem != null)
            {
                Obj_Btn_SettingGem.SetActive(false);
            }
        }
        else
        {
            if (Obj_Btn_SettingGem != null)
            {
                Obj_Btn_SettingGem.SetActive(true);
            }
        }
    }

    public void SettingUI(int BuildingIndex)
    {        
        SettingUIBase(BuildingIndex);
        SettingUI_HP(ref BuildingInfo_BuildingHP, BuildingIndex);
		SettingUI_DP(ref BuildingInfo_BuildingDP, BuildingIndex);
		SettingUI_AP(ref BuildingInfo_BuildingAP, BuildingIndex);
		SettingUI_ARange(ref BuildingInfo_BuildingRange, BuildingIndex);
		SettingUI_ASpeed(ref BuildingInfo_BuildingASpeed, BuildingIndex);
        // With no placed building, a default-constructed record is passed to the gem-slot setup.
        WD_Struct.BuildingInfo _SelectBuildingInfo = new WD_Struct.BuildingInfo();        
        SettingBuildingGemSlot(_SelectBuildingInfo);

        if (TownMaster.Instance.TownMainView.NowViewType != TownMainViewController.ViewType.TownMenu)
        {
            if (Obj_Btn_SettingGem != null)
            {
                Obj_Btn_SettingGem.SetActive(false);
            }
        }
        else
        {
            if (Obj_Btn_SettingGem != null)
            {
                Obj_Btn_SettingGem.SetActive(true);
            }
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

    public void SettingBuildingGemSlot(WD_Struct.BuildingInfo _SelectBuildingInfo)
    {
        // Outside TownMenu, slots 1 and 2 are switched off and slot 3 is made unselectable and
        // locked. In TownMenu, all three slots are made unselectable and locked.
        if (TownMaster.Instance.TownMainView.NowViewType != TownMainViewController.ViewType.TownMenu)
        {
            _GemSettingSlotView.OffSlot1();
            _GemSettingSlotView.OffSlot2();
            _GemSettingSlotView.NotCanSelectSlot3();
            _GemSettingSlotView.LockSlot3();
        }
        else
        {
            _GemSettingSlotView.NotCanSelectSlot1();
            _GemSettingSlotView.LockSlot1();
            _GemSettingSlotView.NotCanSelectSlot2();
            _GemSettingSlotView.LockSlot2();
            _GemSettingSlotView.NotCanSelectSlot3();
            _GemSettingSlotView.LockSlot3();
        }
    }

    protected void AddBuildingSkillList(int BuildingIndex, int SkillIndex, bool IsSelect)
    {
        // A SkillIndex of -1 marks an empty entry, and an index with no skill-base row is dropped
        // too, so neither makes a list item.
        if(SkillIndex == -1)
        {
            return;
        }

        if (null == TableManager.GetSkillBase(SkillIndex))
        {
            return;
        }

        GameObject SkillListItem = Instantiate(BuildingSkillListItemPrefab, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;

        HeroLobbySkillListItemView HeroLobbySkillListItemView_ = SkillListItem.GetComponent<HeroLobbySkillListItemView>();

        TownMaster.Instance.SetSpriteImage(ref HeroLobbySkillListItemView_.Spr_SkillImg,
                TableManager.GetSkillBase(SkillIndex).SpriteName,
                TableManager.GetSkillBase(SkillIndex).AtlasName);

        HeroLobbySkillListItemView_.SkillIndex = SkillIndex;

        // Clicking the item's button sends "SelectBuildingInfoSkill" to MsgTargetObj, which routes
        // to the private handler below.
        HeroLobbySkillListItemView_.Msg_SkillBtn.target = MsgTargetObj;
        HeroLobbySkillListItemView_.Msg_SkillBtn.functionName = "SelectBuildingInfoSkill";

        // The selected item's name gets the prefix "1_" and every other item gets "2_" with its
        // selection turned off. Skill 1001 would be named "1_1001" when selected.
        if (IsSelect == true)
        {
            SkillListItem.transform.name = "1_" + SkillIndex.ToString();
        }
        else
        {
            SkillListItem.transform.name = "2_" + SkillIndex.ToString();
            HeroLobbySkillListItemView_.OffSelect();
        }


        // The item is re-parented under the grid, then its local position and scale are reset so
        // it sits at the grid's origin at unit size.
        SkillListItem.transform.parent = BuildingSkillListGrid.transform;
        SkillListItem.transform.localPosition = new Vector3(0f, 0f, 0f);
        SkillListItem.transform.localScale = new Vector3(1f, 1f, 1f);

        // Any UIPanel on the instance is removed, leaving the item with no panel of its own.
        if (SkillListItem.GetComponent<UIPanel>() != null)
        {
            Destroy(SkillListItem.GetComponent<UIPanel>());
        }
    }

    public void SettingBuildingSkill(DefaultBuilding thisDefaultBuilding)
    {
        ClearList();

        int ListCount = 0;

        // The first entry of the table list is always skipped. The second entry is added as
        // selected and later ones unselected. For a list of [a, b, c], b is added selected and c
        // is added plain.
        foreach (int SkillIndex in TableManager.GetBuildingSkillListInfo(thisDefaultBuilding.TableIndex))
        {
            if (ListCount == 0)
            {
                ListCount++;
                continue;
            }

            if (ListCount == 1)
            {
                AddBuildingSkillList(thisDefaultBuilding.TableIndex, SkillIndex, true);
            }
            else
            {
                AddBuildingSkillList(thisDefaultBuilding.TableIndex, SkillIndex, false);
            }

            ListCount++;
        }

        // ListCount includes the skipped first entry, so the no-skill label is shown only when the
        // table list itself is empty.
        if (ListCount == 0)
        {
            BuildingNoSkillLabel.gameObject.SetActive(true);
        }
        else
        {
            BuildingNoSkillLabel.gameObject.SetActive(false);
        }
    }

    public void SettingBuildingSkill(int BuildingIndex)
    {
        ClearList();

        int ListCount = 0;
        // Unlike the placed-building overload, this one adds every kept entry unselected, because
        // both branches pass false.
        foreach (int SkillIndex in TableManager.GetBuildingSkillListInfo(BuildingIndex))
        {
            if (ListCount == 0)
            {
                ListCount++;
                continue;
            }

            if (ListCount == 1)
            {
                AddBuildingSkillList(BuildingIndex, SkillIndex, false);
            }
            else
            {
                AddBuildingSkillList(BuildingIndex, SkillIndex, false);
            }

            ListCount++;
        }

        if (ListCount == 0)
        {
            BuildingNoSkillLabel.gameObject.SetActive(true);
        }
        else
        {
            BuildingNoSkillLabel.gameObject.SetActive(false);
        }
    }

    public void ClearList()
    {
        // Unity's Destroy takes effect at the end of the frame, so childCount and GetChild(i) stay
        // stable while this loop runs.
        for (int i = 0; i < BuildingSkillListGrid.transform.childCount; i++)
        {
            GameObject.Destroy(BuildingSkillListGrid.transform.GetChild(i).gameObject);
        }

        BuildingSkillListGrid.repositionNow = true;
        BuildingSkillListGrid.Reposition();
    }

    /// <summary>
    /// The handler that the skill buttons' message names: the clicked item's view goes to
    /// SelectBuildingSkill.
    /// </summary>
    void SelectBuildingInfoSkill(GameObject kObject)
    {
        SelectBuildingSkill(kObject.GetComponent<BuildingSkillListItemView>());
    }

    public void SelectBuildingSkill(BuildingSkillListItemView SkillView)
    {
        // Shows the chosen skill's text, then calls OffSelect on every row in the grid, including
        // the chosen one.
        BuildingSkillName.text = SkillView.SkillName;
        BuildingSkillDesc.text = SkillView.SkillDesc;

        for (int i = 0; i < BuildingSkillListGrid.transform.childCount; i++)
        {
            BuildingSkillListItemView ItemViewComponent = BuildingSkillListGrid.transform.GetChild(i).GetComponent<BuildingSkillListItemView>();
            ItemViewComponent.OffSelect();
        }
    }
}

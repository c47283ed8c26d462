/*
 * Builds each building info panel as the town scene holds it and checks the labels and switches it
 * sets. Each panel is filled either for a loose building made by Placed or for a bare table index.
 * Rows a test adds last only until the next test's constructor reloads the example data. Grids are
 * read only after a Host.RunFrame call.
 */
using System.Collections.Generic;
using TBL.WD_Building;
using TBL.WD_Item;
using UnityEngine;
using Xunit;

/// <summary>
/// The building info panels, built as their scene holds them, for placed buildings and the catalogue.
/// </summary>
public class PanelTests
{
    public PanelTests()
    {
        TownScene.Build();
        ExampleData.Load();
    }

    /// <summary>
    /// Makes a loose building that is not under the build controller. AddComponent runs
    /// DefaultBuilding's Awake at once, before TableIndex and DBKey are set here.
    /// </summary>
    static DefaultBuilding Placed(int TableIndex, int DBKey)
    {
        DefaultBuilding Building = new GameObject("Building").AddComponent<DefaultBuilding>();
        Building.TableIndex = TableIndex;
        Building.DBKey = DBKey;
        return Building;
    }

    static List<string> Names(Transform Parent)
    {
        List<string> Result = new List<string>();
        for (int i = 0; i < Parent.childCount; i++)
            Result.Add(Parent.GetChild(i).name);
        return Result;
    }

    static List<float> Places(Transform Parent)
    {
        List<float> Result = new List<float>();
        for (int i = 0; i < Parent.childCount; i++)
            Result.Add(Parent.GetChild(i).localPosition.y);
        return Result;
    }

    [Fact]
    public void CityHallShowsHealthDefenceLevelAndStartingResidents()
    {
        BuildingBase.Values Row = new BuildingBase.Values { Index = 1001, BaseIndex = 1, BuildingLevel = 3, BuildingHP = 2000, BuildingDP = 100 };
        BuildingBase.list.Add(Row);
        InfoUI_CityHall Panel = TownScene.Panel<InfoUI_CityHall>();

        Panel.SettingUI(Placed(1001, 5));
        Assert.True(Panel.BuildingInfoWindowObj.activeSelf);
        Assert.False(Panel.Obj_SubDesc.activeSelf);
        Assert.Equal(new[] { "3", "2000", "100", "5" }, new[] { Panel.BuildingInfo_Level.text, Panel.BuildingInfo_BuildingHP.text, Panel.BuildingInfo_BuildingDP.text, Panel.BuildingInfo_Pop.text });

        // Opening by index leaves the sub description shown, unlike the placed case above.
        Panel.SettingUI(1001);
        Assert.True(Panel.Obj_SubDesc.activeSelf);
        // The table holds this same object, so the change reaches GetBuildingInfo without a
        // reload, and UpdateUI then shows "4".
        Row.BuildingLevel = 4;
        Panel.UpdateUI(1001);
        Assert.Equal("4", Panel.BuildingInfo_Level.text);
    }

    [Fact]
    public void MinesShowOutputPerHourAndCapAndUpdateAsTheirRulesSay()
    {
        BuildingBase.list.Add(new BuildingBase.Values { Index = 5001, BaseIndex = 5, BuildingLevel = 1, BuildingHP = 400, BuildingDP = 30 });
        BuildingBase.list.Add(new BuildingBase.Values { Index = 6001, BaseIndex = 6, BuildingLevel = 1, BuildingHP = 700, BuildingDP = 70 });
        // Output per hour is 3600 times the tick value: 3600 × 0.25 = 900 mana stones here, 3600 ×
        // 0.5 = 1800 gold for 2001, and 3600 × 0.1 = 360 souls for the statue.
        BuildingFunction.Values Crystal = new BuildingFunction.Values { Index = 5001, ManaStoneTicSec = 0.25f, MaxManaStone = 3000 };
        BuildingFunction.Values Statue = new BuildingFunction.Values { Index = 6001, SoulTicSec = 0.1f, MaxSoul = 800 };
        BuildingFunction.list.Add(Crystal);
        BuildingFunction.list.Add(Statue);
        InfoUI_CrystalMine CrystalPanel = TownScene.Panel<InfoUI_CrystalMine>();
        InfoUI_GoldMine GoldPanel = TownScene.Panel<InfoUI_GoldMine>();
        InfoUI_StatueofEarthGoddess StatuePanel = TownScene.Panel<InfoUI_StatueofEarthGoddess>();

        CrystalPanel.SettingUI(Placed(5001, 5));
        // The gold mine is filled by index rather than as a placed building.
        GoldPanel.SettingUI(2001);
        StatuePanel.SettingUI(Placed(6001, 6));
        Assert.Equal(new[] { "400", "30", "900", "3000" }, new[] { CrystalPanel.BuildingInfo_BuildingHP.text, CrystalPanel.BuildingInfo_BuildingDP.text, CrystalPanel.BuildingInfo_BuildingOP.text, CrystalPanel.BuildingInfo_BuildingCAP.text });
        Assert.Equal(new[] { "500", "1800", "12500" }, new[] { GoldPanel.BuildingInfo_BuildingHP.text, GoldPanel.BuildingInfo_BuildingOP.text, GoldPanel.BuildingInfo_BuildingCAP.text });
        Assert.Equal(new[] { "70", "360", "800" }, new[] { StatuePanel.BuildingInfo_BuildingDP.text, StatuePanel.BuildingInfo_BuildingOP.text, StatuePanel.BuildingInfo_BuildingCAP.text });

        Crystal.ManaStoneTicSec = 0.5f;
        Crystal.MaxManaStone = 6000;
        Statue.MaxSoul = 900;
        // UpdateUI refreshes differently on each panel. The crystal mine shows its new rate, 3600
        // × 0.5 = 1800, but keeps its cap at 3000, while the statue shows its new cap of 900.
        CrystalPanel.UpdateUI(5001);
        StatuePanel.UpdateUI(6001);
        Assert.Equal(new[] { "1800", "3000" }, new[] { CrystalPanel.BuildingInfo_BuildingOP.text, CrystalPanel.BuildingInfo_BuildingCAP.text });
        Assert.Equal("900", StatuePanel.BuildingInfo_BuildingCAP.text);
    }

    [Fact]
    public void StoreHouseShowsItemsAndGroupedCapsOnlyWhereItHasAFunctionRow()
    {
        BuildingBase.list.Add(new BuildingBase.Values { Index = 7001, BaseIndex = 7, BuildingLevel = 1, BuildingHP = 300, BuildingDP = 30 });
        BuildingBase.list.Add(new BuildingBase.Values { Index = 7002, BaseIndex = 7, BuildingLevel = 2, BuildingHP = 300, BuildingDP = 30 });
        BuildingFunction.list.Add(new BuildingFunction.Values { Index = 7001, MaxGold = 1234567, MaxManaStone = 5000, MaxSoul = 999 });
        InfoUI_StoreHouse Panel = TownScene.Panel<InfoUI_StoreHouse>();

        Panel.SettingUI(Placed(7001, 7));
        // The count of 3 and the capacity of 50 come from the user's item list and warehouse size,
        // and the caps print with thousands separators.
        Assert.Equal(new[] { "3", "50", "1,234,567", "5,000", "999" }, new[] { Panel.BuildingInfo_ItemCount.text, Panel.BuildingInfo_ItemMaxCount.text, Panel.BuildingInfo_Have_Gold.text, Panel.BuildingInfo_Have_Mana.text, Panel.BuildingInfo_Have_Soul.text });

        // 7002 has no function row, so its level shows but the gold cap keeps 7001's value.
        Panel.SettingUI(7002);
        Assert.Equal("2", Panel.BuildingInfo_Level.text);
        Assert.Equal("1,234,567", Panel.BuildingInfo_Have_Gold.text);
    }

    [Fact]
    public void GimickShowsItsSpecialDescriptionWhenItHasTheLabel()
    {
        BuildingBase.list.Add(new BuildingBase.Values { Index = 4001, BaseIndex = 4, BuildingLevel = 1, BuildingHP = 250, BuildingDP = 25, SpecialDesc = "Slows every enemy nearby." });
        InfoUI_Gimick Panel = TownScene.Panel<InfoUI_Gimick>();

        Panel.SettingUI(Placed(4001, 4));
        Assert.Equal(new[] { "250", "25", "Slows every enemy nearby." }, new[] { Panel.BuildingInfo_BuildingHP.text, Panel.BuildingInfo_BuildingDP.text, Panel.Label_Desc2.text });

        // Without the description label, the panel still fills its other labels instead of
        // failing.
        Panel.Label_Desc2 = null;
        Panel.SettingUI(4001);
        Assert.Equal("250", Panel.BuildingInfo_BuildingHP.text);
    }

    [Fact]
    public void ProductListShowsTheKindsItemsAndLocksThoseAboveThisLevel()
    {
        // The panel lists items 11 and 12, those of 9102, the highest-level row of BaseIndex 91,
        // even for the level 1 building 9101. The -1 entries give no item.
        BuildingBase.list.Add(new BuildingBase.Values { Index = 9101, BaseIndex = 91, BuildingLevel = 1, ItemProduceIndexs = new[] { 11, -1 } });
        BuildingBase.list.Add(new BuildingBase.Values { Index = 9102, BaseIndex = 91, BuildingLevel = 2, ItemProduceIndexs = new[] { 11, -1, 12 } });
        ItemBase.list.Add(new ItemBase.Values { Index = 11, ItemName = "Iron Sword", SpriteName = "sword", AtlasName = "Atlas_Item" });
        ItemBase.list.Add(new ItemBase.Values { Index = 12, ItemName = "Steel Sword", SpriteName = "steel", AtlasName = "Atlas_Item" });
        InfoUI_ProductItem Panel = TownScene.Panel<InfoUI_ProductItem>();
        Panel.InfoProductItemListGrid = TownScene.Child(Panel.gameObject, "Grid").AddComponent<UIGrid>();
        GameObject Item = new GameObject("ProductItem");
        // The item is registered as an asset before its components are added, and AddComponent
        // skips Awake on an object whose root is marked as an asset.
        Host.PutAsset("Prefab/UI/ProductItem", Item);
        UpgradeProductListItemView View = Item.AddComponent<UpgradeProductListItemView>();
        View.ItemImage = Item.AddComponent<UISprite>();
        View.ItemName = TownScene.Child(Item, "Name").AddComponent<UILabel>();
        View.ProductWanning = TownScene.Child(Item, "Warning").AddComponent<UILabel>();
        View.Obj_Lock = TownScene.Child(Item, "Lock");
        View.View_SkillData = Item.AddComponent<ItemSkillDataView>();
        View.Msg_LongTouchDelegator = Item.AddComponent<LongTouchDelegator>();
        View.Msg_SelectBtn = Item.AddComponent<UIButtonMessage>();
        Panel.InfoProductItemListPrefab = Item;

        // Filling twice, first as placed and then by index, still leaves two items after the
        // frame, so a fill does not add to the earlier items.
        Panel.SettingUI(Placed(9101, 9));
        Panel.SettingUI(9101);
        Host.RunFrame(0f);

        Transform Grid = Panel.InfoProductItemListGrid.transform;
        // Children are named by item index, in the order of the row's list.
        Assert.Equal(new[] { "11", "12" }, Names(Grid));
        Assert.Equal(new[] { 0f, -200f }, Places(Grid));
        UpgradeProductListItemView Sword = Grid.GetChild(0).GetComponent<UpgradeProductListItemView>();
        UpgradeProductListItemView Steel = Grid.GetChild(1).GetComponent<UpgradeProductListItemView>();
        // Item 11 is made from level 1, which 9101 has, so it gets no warning and no lock.
        Assert.Equal(new[] { "Iron Sword", "sword", "" }, new[] { Sword.ItemName.text, Sword.ItemImage.spriteName, Sword.ProductWanning.text });
        Assert.False(Sword.Obj_Lock.activeSelf);
        // Item 12 needs level 2 by GetProduceBuildingLevel, above 9101's level 1, so it is locked
        // and string 350001572's %1 is filled with 2.
        Assert.Equal(new[] { "Steel Sword", "Needs level 2" }, new[] { Steel.ItemName.text, Steel.ProductWanning.text });
        Assert.True(Steel.Obj_Lock.activeSelf);
        Assert.Equal(12, Steel.View_SkillData.ItemIndex);
        // Each item's select and long-touch messages go to the town main view's object.
        Assert.Same(TownMaster.Instance.TownMainView.gameObject, Steel.Msg_SelectBtn.target);
        Assert.Same(TownMaster.Instance.TownMainView.gameObject, Steel.Msg_LongTouchDelegator.EventReceiver);
    }

    [Fact]
    public void DefenceShowsAPlacedBuildingsStatsWithItsBonusAndItsGemSlotsByView()
    {
        InfoUI_Defence Placed2 = TownScene.DefencePanel();
        Placed2.SettingUI(Placed(3001, 2));
        // These are table 3001's stats plus DB key 2's bonuses: 800 + 100, 40 + 10, 60 + 5, 6.5 +
        // 0.5 and 1.25 + 0.25.
        Assert.Equal(new[] { "900", "50", "65", "7", "1.5" }, new[] { Placed2.BuildingInfo_BuildingHP.text, Placed2.BuildingInfo_BuildingDP.text, Placed2.BuildingInfo_BuildingAP.text, Placed2.BuildingInfo_BuildingRange.text, Placed2.BuildingInfo_BuildingASpeed.text });
        GemSettingSlotView Slots = Placed2._GemSettingSlotView;
        // In the default view, the gem button and slot 1 are hidden and slot 3 is disabled and
        // locked, while slot 1's button stays enabled.
        Assert.Equal(new[] { false, false, false, true, true }, new[] { Placed2.Obj_Btn_SettingGem.activeSelf, Slots.Obj_Slot1.activeSelf, Slots.Btn_Slot3.isEnabled, Slots.Obj_Lock3.activeSelf, Slots.Btn_Slot1.isEnabled });

        // Switches the town main view to TownMenu, which the gem slots below respond to.
        TownMaster.Instance.TownMainView.NowViewType = TownMainViewController.ViewType.TownMenu;
        InfoUI_Defence Catalogue = TownScene.DefencePanel();
        // Filled by index, the panel shows the table's stats without any bonus.
        Catalogue.SettingUI(3001);
        Slots = Catalogue._GemSettingSlotView;
        Assert.Equal(new[] { "800", "6.5", "1.25" }, new[] { Catalogue.BuildingInfo_BuildingHP.text, Catalogue.BuildingInfo_BuildingRange.text, Catalogue.BuildingInfo_BuildingASpeed.text });
        // In this view the gem button and slot 1 are shown, but the first two slots' buttons are
        // disabled and their locks shown.
        Assert.Equal(new[] { true, true, false, false, true, true }, new[] { Catalogue.Obj_Btn_SettingGem.activeSelf, Slots.Obj_Slot1.activeSelf, Slots.Btn_Slot1.isEnabled, Slots.Btn_Slot2.isEnabled, Slots.Obj_Lock1.activeSelf, Slots.Obj_Lock2.activeSelf });

        Catalogue.BuildingSkillName.text = "Fire Arrow";
        // CloseUI hides the window and resets the skill labels to an empty name and the fixed
        // no-skill text.
        Catalogue.CloseUI();
        Assert.False(Catalogue.BuildingInfoWindowObj.activeSelf);
        Assert.Equal(new[] { "", "보유 스킬이 없습니다." }, new[] { Catalogue.BuildingSkillName.text, Catalogue.BuildingSkillDesc.text });
    }

    [Fact]
    public void DefenceSkillListSkipsTheFirstEntryAndAClickShowsTheSkill()
    {
        InfoUI_Defence Panel = TownScene.DefencePanel();
        // Calling twice still gives two items after the frame, so a second call does not add to
        // the first call's items.
        Panel.SettingBuildingSkill(Placed(3001, 2));
        Panel.SettingBuildingSkill(Placed(3001, 2));
        Host.RunFrame(0f);

        Transform Grid = Panel.BuildingSkillListGrid.transform;
        // Of the list 900, 501, 502, -1, 999, the first entry is skipped, and -1 and 999 give no
        // item. Names are the place counted from 1 and the skill index.
        Assert.Equal(new[] { "1_501", "2_502" }, Names(Grid));
        Assert.Equal(new[] { 0f, -200f }, Places(Grid));
        Assert.False(Panel.BuildingNoSkillLabel.gameObject.activeSelf);
        BuildingSkillListItemView First = Grid.GetChild(0).GetComponent<BuildingSkillListItemView>();
        Assert.Equal("skill_fire", First.Spr_SkillImg.spriteName);
        Assert.True(First.Obj_Select.activeSelf);
        Assert.Null(First.GetComponent<UIPanel>());

        // Clicking the second item shows its skill and clears the first item's selection.
        Grid.GetChild(1).GetComponent<UIButtonMessage>().OnClick();
        Assert.Equal(new[] { "Frost Arrow", "Slows the target." }, new[] { Panel.BuildingSkillName.text, Panel.BuildingSkillDesc.text });
        Assert.False(First.Obj_Select.activeSelf);
    }

    [Fact]
    public void NoSkillLabelShowsOnlyForAnEmptyTableList()
    {
        BuildingBase.list.Add(new BuildingBase.Values { Index = 3002, BaseIndex = 3, BuildingLevel = 2 });
        BuildingBase.list.Add(new BuildingBase.Values { Index = 3003, BaseIndex = 3, BuildingLevel = 3, SkillList = new List<int> { 501 } });
        InfoUI_Defence Panel = TownScene.DefencePanel();

        Panel.SettingBuildingSkill(3002);
        // 3002 has no SkillList, so the no-skill label shows.
        Assert.True(Panel.BuildingNoSkillLabel.gameObject.activeSelf);

        Panel.SettingBuildingSkill(3003);
        Host.RunFrame(0f);
        // 3003's list holds only 501, which is skipped as the first entry. No item appears, yet
        // the label stays hidden because the table's list is not empty.
        Assert.False(Panel.BuildingNoSkillLabel.gameObject.activeSelf);
        Assert.Equal(0, Panel.BuildingSkillListGrid.transform.childCount);
    }
}

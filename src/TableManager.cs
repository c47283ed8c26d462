/*
 * Reads rows from the static game tables by index with List.Find, so where two rows share an
 * index, the first one added wins. The plain getters give null for a missing row. The helpers that
 * start from GetBuildingInfo read fields of its row, so the building index must have one. The two
 * level helpers scan every row that shares the building's BaseIndex.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Looks rows up in the game's tables by their index; a getter gives null where there is no row.
/// </summary>
public static class TableManager
{
    public static TBL.WD_Hero.HeroBase.Values GetHeroBase(int HeroIndex)
    {
        return TBL.WD_Hero.HeroBase.list.Find(Row => Row.HeroIndex == HeroIndex);
    }

    public static TBL.WD_Buff.BuffBase.Values GetBuffBase(int BuffIndex)
    {
        return TBL.WD_Buff.BuffBase.list.Find(Row => Row.Index == BuffIndex);
    }

    public static TBL.WD_Buff.BuffTownStat.Values GetBuffTown(int BuffIndex)
    {
        return TBL.WD_Buff.BuffTownStat.list.Find(Row => Row.Index == BuffIndex);
    }

    public static string GetBuffNameString(int NameIndex)
    {
        return GetETCString(NameIndex, eRegionCode.NONE);
    }

    /// <summary>
    /// NONE, the only region, gives the plain text.
    /// </summary>
    public static string GetETCString(int StringIndex, eRegionCode RegionCode)
    {
        TBL.WD_String.StringBase.Values Row = TBL.WD_String.StringBase.list.Find(Line => Line.Index == StringIndex);
        return Row == null ? null : Row.Text;
    }

    public static TBL.WD_Building.BuildingBase.Values GetBuildingInfo(int TableIndex)
    {
        return TBL.WD_Building.BuildingBase.list.Find(Row => Row.Index == TableIndex);
    }

    public static TBL.WD_Building.BuildingFunction.Values GetBuildingFunctionInfo(int TableIndex)
    {
        return TBL.WD_Building.BuildingFunction.list.Find(Row => Row.Index == TableIndex);
    }

    public static List<int> GetBuildingSkillListInfo(int TableIndex)
    {
        // May give null where the row has no SkillList, as with 3002 in PanelTests, which the
        // defence panel then shows as having no skills.
        return GetBuildingInfo(TableIndex).SkillList;
    }

    public static string GetBuildingSpecialDescForTableIndex(int TableIndex)
    {
        return GetBuildingInfo(TableIndex).SpecialDesc;
    }

    /// <summary>
    /// The row of the same kind of building with the highest level.
    /// </summary>
    public static TBL.WD_Building.BuildingBase.Values GetBuildingMaxProduce(int TableIndex)
    {
        int BaseIndex = GetBuildingInfo(TableIndex).BaseIndex;
        TBL.WD_Building.BuildingBase.Values MaxRow = null;
        foreach (TBL.WD_Building.BuildingBase.Values Row in TBL.WD_Building.BuildingBase.list)
        {
            // The strict > keeps the first row on a level tie. For 7001 (level 1) and 7002 (level
            // 2), both with BaseIndex 7, either index gives the 7002 row.
            if (Row.BaseIndex == BaseIndex && (MaxRow == null || Row.BuildingLevel > MaxRow.BuildingLevel))
                MaxRow = Row;
        }
        return MaxRow;
    }

    /// <summary>
    /// The lowest level of the same kind of building that produces the item, -1 where none does.
    /// </summary>
    public static int GetProduceBuildingLevel(int TableIndex, int ItemIndex)
    {
        int BaseIndex = GetBuildingInfo(TableIndex).BaseIndex;
        int Level = -1;
        foreach (TBL.WD_Building.BuildingBase.Values Row in TBL.WD_Building.BuildingBase.list)
        {
            // Every row of that BaseIndex needs an ItemProduceIndexs array, because Array.IndexOf
            // throws on null. For rows 9101 (level 1, items 11 and -1) and 9102 (level 2, items
            // 11, -1 and 12), item 11 gives 1 and item 12 gives 2.
            if (Row.BaseIndex == BaseIndex && Array.IndexOf(Row.ItemProduceIndexs, ItemIndex) >= 0 && (Level == -1 || Row.BuildingLevel < Level))
                Level = Row.BuildingLevel;
        }
        return Level;
    }

    public static TBL.WD_Item.ItemBase.Values GetItemBase(int ItemIndex)
    {
        return TBL.WD_Item.ItemBase.list.Find(Row => Row.Index == ItemIndex);
    }

    public static string GetItemName(int ItemIndex)
    {
        TBL.WD_Item.ItemBase.Values Row = GetItemBase(ItemIndex);
        return Row == null ? null : Row.ItemName;
    }

    public static TBL.WD_Skill.SkillBase.Values GetSkillBase(int SkillIndex)
    {
        return TBL.WD_Skill.SkillBase.list.Find(Row => Row.Index == SkillIndex);
    }

    public static TBL.WD_User.UserDefault.Values GetUserDafaultInfo()
    {
        // Only the first row is read, and an empty table gives null.
        return TBL.WD_User.UserDefault.list.Count > 0 ? TBL.WD_User.UserDefault.list[0] : null;
    }
}

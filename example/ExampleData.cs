/*
 * Resets every static game table and the user data singleton, then fills them with a small fixed
 * set of rows that the example program and the tests read back. Everything is cleared first, so a
 * call before each test undoes what the last test added or changed. The numbers line up across
 * tables: every building, buff and skill index in the user's data has a row here.
 */
using System.Collections.Generic;
using TBL.WD_Buff;
using TBL.WD_Building;
using TBL.WD_Hero;
using TBL.WD_HeroEffect;
using TBL.WD_Item;
using TBL.WD_Skill;
using TBL.WD_String;
using TBL.WD_User;

/// <summary>
/// A small made-up set of the game's tables and the user's data, which in the game come from its
/// servers.
/// </summary>
public static class ExampleData
{
    /// <summary>
    /// Empties every table and the user's data, then fills them with this set.
    /// </summary>
    public static void Load()
    {
        // Clearing comes first so that rows from an earlier load or test never mix in; the lookups
        // use Find and would return the oldest matching row.
        HeroBase.list.Clear();
        HeroEffectClass.list.Clear();
        HeroEffectKind.list.Clear();
        HeroEffectCategory.list.Clear();
        HeroEffectSubCategory.list.Clear();
        HeroEffectType.list.Clear();
        HeroEffectIndex.list.Clear();
        BuffBase.list.Clear();
        BuffTownStat.list.Clear();
        BuildingBase.list.Clear();
        BuildingFunction.list.Clear();
        ItemBase.list.Clear();
        SkillBase.list.Clear();
        StringBase.list.Clear();
        UserDefault.list.Clear();

        StringBase.list.Add(new StringBase.Values { Index = 1, Text = "Trinity of Arms" });
        StringBase.list.Add(new StringBase.Values { Index = 2, Text = "Kindred Pair" });
        // The product list fills this %1 with a level, giving "Needs level 2" in PanelTests.
        StringBase.list.Add(new StringBase.Values { Index = 350001572, Text = "Needs level %1" });

        HeroBase.list.Add(new HeroBase.Values { HeroIndex = 101, Class = 1, Kind = 1, TypeClass = "Melee", HeroCategory = "Human", HeroSubCategory = "Knight" });
        HeroBase.list.Add(new HeroBase.Values { HeroIndex = 102, Class = 2, Kind = 1, TypeClass = "Ranged", HeroCategory = "Human", HeroSubCategory = "Archer" });
        HeroBase.list.Add(new HeroBase.Values { HeroIndex = 103, Class = 3, Kind = 2, TypeClass = "Magic", HeroCategory = "Elf", HeroSubCategory = "Mage" });
        // Heroes 101, 102 and 103 have classes 1, 2, 3 and kinds 1, 1, 2, so a party of all three
        // matches both this class row (buff 9001) and the kind row below (buff 9002).
        HeroEffectClass.list.Add(new HeroEffectClass.Values { Index = 1, Class_Hero1 = 1, Class_Hero2 = 2, Class_Hero3 = 3, TeamBuffIndex = 9001, HeroEffectName_Index = 1 });
        HeroEffectKind.list.Add(new HeroEffectKind.Values { Index = 1, Kind_Hero1 = 1, Kind_Hero2 = 1, Kind_Hero3 = 2, TeamBuffIndex = 9002, HeroEffectName_Index = 2 });

        BuffBase.list.Add(new BuffBase.Values { Index = 8001, BuffUseType = "BUT_TEMPLE", BuffEffectType = "BFT_REDUCERESOURCE_CONSTRUCTION" });
        BuffBase.list.Add(new BuffBase.Values { Index = 8002, BuffUseType = "BUT_ITEM", BuffEffectType = "BFT_REDUCERESOURCE_CONSTRUCTION" });
        // Rates are fractions taken off build time and gold: the two buffs together take off 0.25
        // + 0.25 = 0.5 of the time and 0.3 + 0.2 = 0.5 of the gold.
        BuffTownStat.list.Add(new BuffTownStat.Values { Index = 8001, ReduceBuildTime = 0.25f, ReduceBuildGold = 0.3f });
        BuffTownStat.list.Add(new BuffTownStat.Values { Index = 8002, ReduceBuildTime = 0.25f, ReduceBuildGold = 0.2f });

        BuildingBase.list.Add(new BuildingBase.Values { Index = 2001, BaseIndex = 2, BuildingLevel = 1, BuildingHP = 500, BuildingDP = 20 });
        // The panels show 3600 × 0.5 = 1800 gold per hour for this mine.
        BuildingFunction.list.Add(new BuildingFunction.Values { Index = 2001, GoldTickSec = 0.5f, MaxGold = 12500 });
        // Of this skill list the defence panel shows only 501 and 502, numbered 1 and 2: the first
        // entry is skipped, and -1 and 999 give no item.
        BuildingBase.list.Add(new BuildingBase.Values { Index = 3001, BaseIndex = 3, BuildingLevel = 1, BuildingHP = 800, BuildingDP = 40, BuildingAP = 60, AttackRange = 6.5f, AttackSpeed = 1.25f, SkillList = new List<int> { 900, 501, 502, -1, 999 } });
        SkillBase.list.Add(new SkillBase.Values { Index = 501, SkillName = "Fire Arrow", SkillDesc = "Sets the target alight.", SpriteName = "skill_fire", AtlasName = "Atlas_Skill" });
        SkillBase.list.Add(new SkillBase.Values { Index = 502, SkillName = "Frost Arrow", SkillDesc = "Slows the target.", SpriteName = "skill_frost", AtlasName = "Atlas_Skill" });
        UserDefault.list.Add(new UserDefault.Values { Index = 1, StartResident = 5 });

        UserDataManager User = UserDataManager.Instance;
        User.MyUserInfo = new WD_Struct.UserInfo { m_sNick = "Tester", m_nWareHouseMaxCount = 50 };
        User.MyItemList = new WD_Struct.ListInfo<WD_Struct.ItemInfo>();
        User.MyItemList.elementVector.Add(new WD_Struct.ItemInfo());
        User.MyItemList.elementVector.Add(new WD_Struct.ItemInfo());
        User.MyItemList.elementVector.Add(new WD_Struct.ItemInfo());
        User.MyBuffList = new WD_Struct.ListInfo<WD_Struct.BuffInfo>();
        User.MyBuffList.elementVector.Add(new WD_Struct.BuffInfo { m_nBuffIndex = 8001, m_fRemainSec = 1.5f });
        User.MyBuffList.elementVector.Add(new WD_Struct.BuffInfo { m_nBuffIndex = 8002, m_fRemainSec = 600f });
        User.MyBuildingList = new WD_Struct.ListInfo<WD_Struct.BuildingInfo>();
        User.MyBuildingList.elementVector.Add(new WD_Struct.BuildingInfo { m_nDBKey = 1, m_nTableIndex = 2001 });
        // On a placed panel these bonuses add to row 3001's stats: HP 800 + 100 = 900, DP 40 + 10
        // = 50, AP 60 + 5 = 65, range 6.5 + 0.5 = 7 and attack speed 1.25 + 0.25 = 1.5.
        User.MyBuildingList.elementVector.Add(new WD_Struct.BuildingInfo { m_nDBKey = 2, m_nTableIndex = 3001, m_nAddHP = 100, m_nAddDP = 10, m_nAddAP = 5, m_fAddRange = 0.5f, m_fAddASpeed = 0.25f });
    }
}

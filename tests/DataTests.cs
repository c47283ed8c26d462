/*
 * Checks TeamManager's team bonus lookups, TownBuffManager's build cost cuts and UserDataManager's
 * getters on the example data. Each test starts from a fresh load and then edits the shared tables
 * or the user's buff list to set up its case.
 */
using System.Collections.Generic;
using TBL.WD_Buff;
using TBL.WD_HeroEffect;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Team bonuses, build costs under town buffs and the user's stored data, on the example's tables.
/// </summary>
public class DataTests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so this rebuild and reload runs before each
    /// one.
    /// </summary>
    public DataTests()
    {
        TownScene.Build();
        ExampleData.Load();
    }

    [Fact]
    public void TeamBonusMatchesClassAndKindRowsInAnyHeroOrder()
    {
        // Heroes 103, 101 and 102 have classes 3, 1 and 2, which match the row's 1, 2 and 3 once
        // order is set aside.
        Assert.Equal(9001, TeamManager.GetTeamEffectBuff(103, 101, 102));
        Assert.Equal("Trinity of Arms", TeamManager.GetTeamEffectString(102, 103, 101));

        List<int> Found = new List<int> { 9002 };
        // The list is only appended to, and 9002, already in it, is not added a second time.
        TeamManager.GetTeamEffectBuffList(101, 103, 102, ref Found);
        Assert.Equal(new[] { 9002, 9001 }, Found);

        HeroEffectClass.list.Clear();
        // With the class row gone, the kind row's 9002 answers, so a class match comes before a
        // kind match.
        Assert.Equal(9002, TeamManager.GetTeamEffectBuff(102, 103, 101));
        Assert.Equal("Kindred Pair", TeamManager.GetTeamEffectString(102, 103, 101));
    }

    [Fact]
    public void CategorySubCategoryTypeAndIdentityRowsMatchInAnyHeroOrder()
    {
        HeroEffectClass.list.Clear();
        HeroEffectKind.list.Clear();
        HeroEffectSubCategory.Values SubCategory = new HeroEffectSubCategory.Values { SubCategory_Hero1 = "Mage", SubCategory_Hero2 = "Knight", SubCategory_Hero3 = "Archer", TeamBuffIndex = 9004 };
        HeroEffectSubCategory.list.Add(SubCategory);
        Assert.Equal(9004, TeamManager.GetTeamEffectBuff(101, 102, 103));

        HeroEffectSubCategory.list.Clear();
        HeroEffectIndex.list.Add(new HeroEffectIndex.Values { Index_Hero1 = 103, Index_Hero2 = 101, Index_Hero3 = 102, TeamBuffIndex = 9003 });
        // Identity row 9003 holds 103, 101 and 102, the party's heroes in another order.
        Assert.Equal(9003, TeamManager.GetTeamEffectBuff(101, 102, 103));

        HeroEffectSubCategory.list.Add(SubCategory);
        // Elf, Human and Human are the categories of heroes 103, 101 and 102, in that order.
        HeroEffectCategory.list.Add(new HeroEffectCategory.Values { Category_Hero1 = "Elf", Category_Hero2 = "Human", Category_Hero3 = "Human", TeamBuffIndex = 9005 });
        HeroEffectType.list.Add(new HeroEffectType.Values { Type_Hero1 = "Ranged", Type_Hero2 = "Magic", Type_Hero3 = "Melee", TeamBuffIndex = 9006 });
        List<int> Found = new List<int>();
        TeamManager.GetTeamEffectBuffList(101, 102, 103, ref Found);
        // Matches are appended type first, then category, sub-category and index.
        Assert.Equal(new[] { 9006, 9005, 9004, 9003 }, Found);
    }

    [Fact]
    public void PartyWithAnUnknownHeroHasNoBonus()
    {
        List<int> Found = new List<int> { 7 };
        // Hero 999 has no HeroBase row, so no row can match: the bonus is -1, the list keeps only
        // its 7, and the name is an empty string.
        TeamManager.GetTeamEffectBuffList(101, 102, 999, ref Found);

        Assert.Equal(-1, TeamManager.GetTeamEffectBuff(101, 102, 999));
        Assert.Equal(new[] { 7 }, Found);
        Assert.Equal(string.Empty, TeamManager.GetTeamEffectString(999, 101, 102));
    }

    [Fact]
    public void BuildCostsTakeOffTheSummedRatesOfActiveConstructionBuffs()
    {
        BuffBase.Values Other = new BuffBase.Values { Index = 8003, BuffUseType = "BUT_ITEM", BuffEffectType = "BFT_OTHER" };
        BuffBase.list.Add(Other);
        BuffTownStat.list.Add(new BuffTownStat.Values { Index = 8003, ReduceBuildTime = 1f, ReduceBuildGold = 1f });
        List<WD_Struct.BuffInfo> Buffs = UserDataManager.Instance.MyBuffList.elementVector;
        Buffs.Add(new WD_Struct.BuffInfo { m_nBuffIndex = 8003, m_fRemainSec = 10f });
        // This 8001 entry has 0 s left and adds nothing, and 8003 is left out for its effect type.
        // So 60 s loses 0.25 + 0.25 = 0.5 of itself, giving 30, and 100 gold loses 0.3 + 0.2 =
        // 0.5, giving 50.
        Buffs.Add(new WD_Struct.BuffInfo { m_nBuffIndex = 8001, m_fRemainSec = 0f });

        Assert.Equal(30f, TownBuffManager.GetBuildTime(60f));
        Assert.Equal(50, TownBuffManager.GetBuildGold(100));

        Other.BuffEffectType = "BFT_REDUCERESOURCE_CONSTRUCTION";
        // Counting 8003 brings both cuts to 1.5 of the cost, and the results stop at zero instead
        // of going negative.
        Assert.Equal(0f, TownBuffManager.GetBuildTime(60f));
        Assert.Equal(0, TownBuffManager.GetBuildGold(100));
    }

    [Fact]
    public void ClearOriginTownBuffRemovesEveryTempleBuff()
    {
        List<WD_Struct.BuffInfo> Buffs = UserDataManager.Instance.MyBuffList.elementVector;
        Buffs.Insert(0, new WD_Struct.BuffInfo { m_nBuffIndex = 8001, m_fRemainSec = 5f });
        // Buff 8001 now sits in the first two places and the last, so the removal has to catch
        // both neighbouring entries and the one at the end.
        Buffs.Add(new WD_Struct.BuffInfo { m_nBuffIndex = 8001, m_fRemainSec = 5f });

        TownBuffManager.Instance.ClearOriginTownBuff();

        Assert.Equal(new[] { 8002 }, Buffs.ConvertAll(Buff => Buff.m_nBuffIndex));
    }

    [Fact]
    public void UserDataAnswersFromTheUsersListsAndInfo()
    {
        UserDataManager User = UserDataManager.Instance;

        Assert.Equal(3001, User.GetBuildingInfoByDBKey(2).m_nTableIndex);
        Assert.Null(User.GetBuildingInfoByDBKey(9));
        Assert.Equal(3, User.GetMyItemCount());
        Assert.Equal(50, User.GetWareHouseMaxCount());
        Assert.Equal("Tester", User.GetMyNick());

        User.MyBuildingList = null;
        // A null building list gives null, not an exception.
        Assert.Null(User.GetBuildingInfoByDBKey(2));
    }
}

/*
 * Resolves a bonus for a party of three heroes by matching their attributes against six effect
 * tables: class, kind, category, sub-category, type and hero identity. Heroes are fetched by index
 * through TableManager, and each table row names three attribute values that match the party in
 * any order. GetTeamEffectBuff and GetTeamEffectString walk the tables by priority and stop at the
 * first matching row, returning its buff index or its name string. GetTeamEffectBuffList instead
 * gathers the buff index of every matching row into a caller-supplied list. Each table has a
 * first-match finder, a collect-all variant and an underscore-prefixed permutation test that both
 * of them use.
 */
using System.Collections.Generic;

public class TeamManager
{
	/// <summary>
	/// Returns the TeamBuffIndex of the highest-priority matching row, or -1 when no table matches.
	/// If any GetHeroBase call returns null, every Check helper returns null, so the result is then
	/// -1 as well.
	/// </summary>
	public static int GetTeamEffectBuff(int iHero1Index, int iHero2Index, int iHero3Index)
	{
		TBL.WD_Hero.HeroBase.Values kHero1 = TableManager.GetHeroBase(iHero1Index);
		TBL.WD_Hero.HeroBase.Values kHero2 = TableManager.GetHeroBase(iHero2Index);
		TBL.WD_Hero.HeroBase.Values kHero3 = TableManager.GetHeroBase(iHero3Index);

		// Tables are tried in a fixed priority: class, then kind, category, sub-category, type, and
		// identity, as in GetTeamEffectString. The first hit wins, so reordering these blocks changes
		// which bonus a party gets.
		TBL.WD_HeroEffect.HeroEffectClass.Values kClass = CheckClass(kHero1, kHero2, kHero3);
		if (kClass != null)
			return kClass.TeamBuffIndex;

		TBL.WD_HeroEffect.HeroEffectKind.Values kKind = CheckKind(kHero1, kHero2, kHero3);
		if (kKind != null)
			return kKind.TeamBuffIndex;

		TBL.WD_HeroEffect.HeroEffectCategory.Values kCategory = CheckCategory(kHero1, kHero2, kHero3);
		if (kCategory != null)
			return kCategory.TeamBuffIndex;

		TBL.WD_HeroEffect.HeroEffectSubCategory.Values kSubCategory = CheckSubCategory(kHero1, kHero2, kHero3);
		if (kSubCategory != null)
			return kSubCategory.TeamBuffIndex;

		TBL.WD_HeroEffect.HeroEffectType.Values kType = CheckType(kHero1, kHero2, kHero3);
		if (kType != null)
			return kType.TeamBuffIndex;

		TBL.WD_HeroEffect.HeroEffectIndex.Values kIndex = CheckIndex(kHero1, kHero2, kHero3);
		if (kIndex != null)
			return kIndex.TeamBuffIndex;

		// Marks that no row in any table matched the party.
		return -1;
	}

	/// <summary>
	/// Unlike GetTeamEffectBuff, every matching row of every table contributes here, so a party can
	/// collect several buffs. The list is appended to, not cleared, and an index already in it
	/// before the call is not added again.
	/// </summary>
	public static void GetTeamEffectBuffList(int iHero1Index, int iHero2Index, int iHero3Index, ref List<int> TeamEffect)
	{
		TBL.WD_Hero.HeroBase.Values kHero1 = TableManager.GetHeroBase(iHero1Index);
		TBL.WD_Hero.HeroBase.Values kHero2 = TableManager.GetHeroBase(iHero2Index);
		TBL.WD_Hero.HeroBase.Values kHero3 = TableManager.GetHeroBase(iHero3Index);

		// A missing hero leaves TeamEffect exactly as passed in. The *2 helpers take raw attribute
		// values and do no null test of their own, so without this guard the attribute reads below
		// would throw on a null hero.
		if (kHero1 == null || kHero2 == null || kHero3 == null)
			return;

		// Call order fixes list order: class, kind, type, category, sub-category, then identity.
		// This differs from the first-match priority, where category and sub-category come before
		// type, so the list's first entry need not equal GetTeamEffectBuff's result. When two
		// tables yield the same buff index, it stays at its first position.
		CheckClass2(kHero1.Class, kHero2.Class, kHero3.Class, ref TeamEffect);
		CheckKind2(kHero1.Kind, kHero2.Kind, kHero3.Kind, ref TeamEffect);
		CheckType2(kHero1.TypeClass, kHero2.TypeClass, kHero3.TypeClass, ref TeamEffect);
		CheckCategory2(kHero1.HeroCategory, kHero2.HeroCategory, kHero3.HeroCategory, ref TeamEffect);
		CheckSubCategory2(kHero1.HeroSubCategory, kHero2.HeroSubCategory, kHero3.HeroSubCategory, ref TeamEffect);
		CheckIndex2(kHero1.HeroIndex, kHero2.HeroIndex, kHero3.HeroIndex, ref TeamEffect);
	}

	/// <summary>
	/// Uses the same priority walk as GetTeamEffectBuff, but returns the string that
	/// TableManager.GetBuffNameString gives for the winning row's HeroEffectName_Index.
	/// </summary>
	public static string GetTeamEffectString(int iHero1Index, int iHero2Index, int iHero3Index)
	{
		TBL.WD_Hero.HeroBase.Values kHero1 = TableManager.GetHeroBase(iHero1Index);
		TBL.WD_Hero.HeroBase.Values kHero2 = TableManager.GetHeroBase(iHero2Index);
		TBL.WD_Hero.HeroBase.Values kHero3 = TableManager.GetHeroBase(iHero3Index);

		TBL.WD_HeroEffect.HeroEffectClass.Values kClass = CheckClass(kHero1, kHero2, kHero3);
		if (kClass != null)
			return TableManager.GetBuffNameString(kClass.HeroEffectName_Index);

		TBL.WD_HeroEffect.HeroEffectKind.Values kKind = CheckKind(kHero1, kHero2, kHero3);
		if (kKind != null)
			return TableManager.GetBuffNameString(kKind.HeroEffectName_Index);

		TBL.WD_HeroEffect.HeroEffectCategory.Values kCategory = CheckCategory(kHero1, kHero2, kHero3);
		if (kCategory != null)
			return TableManager.GetBuffNameString(kCategory.HeroEffectName_Index);

		TBL.WD_HeroEffect.HeroEffectSubCategory.Values kSubCategory = CheckSubCategory(kHero1, kHero2, kHero3);
		if (kSubCategory != null)
			return TableManager.GetBuffNameString(kSubCategory.HeroEffectName_Index);

		TBL.WD_HeroEffect.HeroEffectType.Values kType = CheckType(kHero1, kHero2, kHero3);
		if (kType != null)
			return TableManager.GetBuffNameString(kType.HeroEffectName_Index);

		TBL.WD_HeroEffect.HeroEffectIndex.Values kIndex = CheckIndex(kHero1, kHero2, kHero3);
		if (kIndex != null)
			return TableManager.GetBuffNameString(kIndex.HeroEffectName_Index);

		// Returned when no table has a matching row, including when a hero is missing.
		return string.Empty;
	}

	/// <summary>
	/// Scans HeroEffectClass.list in stored order and returns the first row whose three classes
	/// match the party's in any order, so when several rows fit, the earlier one wins. Returns null
	/// if any hero is null or nothing matches.
	/// </summary>
	static TBL.WD_HeroEffect.HeroEffectClass.Values CheckClass(TBL.WD_Hero.HeroBase.Values kHero1, TBL.WD_Hero.HeroBase.Values kHero2, TBL.WD_Hero.HeroBase.Values kHero3)
	{
		if (kHero1 == null || kHero2 == null || kHero3 == null)
			return null;

		// Count is captured once, so the scan covers the rows present when it starts.
		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectClass.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectClass.Values kClass = TBL.WD_HeroEffect.HeroEffectClass.list[i];

			if (_CheckClass(kHero1.Class, kHero2.Class, kHero3.Class, kClass))
			{
				return kClass;
			}
		}

		return null;
	}

	/// <summary>
	/// Collect-all counterpart of CheckClass: it tests every row instead of stopping at the first.
	/// It takes the class values directly, so it relies on GetTeamEffectBuffList's null guard.
	/// </summary>
	static void CheckClass2(int iClass1, int iClass2, int iClass3, ref List<int> kFoundList)
	{
		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectClass.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectClass.Values kClass = TBL.WD_HeroEffect.HeroEffectClass.list[i];

			if (_CheckClass(iClass1, iClass2, iClass3, kClass))
			{
				// Skipping indices already present keeps each buff once, even when several rows or
				// another table name the same TeamBuffIndex.
				if (kFoundList.Contains(kClass.TeamBuffIndex) == false)
					kFoundList.Add(kClass.TeamBuffIndex);
			}
		}
	}

	/// <summary>
	/// True when the row's three classes equal the party's three in some order. The six branches
	/// are all orderings of the inputs, so this is a multiset comparison. Example: row (2, 2, 5)
	/// and party (5, 2, 2) match at the fourth branch, where Class_Hero1 takes iClass2, Class_Hero2
	/// takes iClass3 and Class_Hero3 takes iClass1. Duplicates count: party (2, 2, 2) does not
	/// match row (2, 2, 5).
	/// </summary>
	static bool _CheckClass(int iClass1, int iClass2, int iClass3, TBL.WD_HeroEffect.HeroEffectClass.Values kClass)
	{
		bool bFound = false;
		if (kClass.Class_Hero1 == iClass1 && kClass.Class_Hero2 == iClass2 && kClass.Class_Hero3 == iClass3)
			bFound = true;
		else if (kClass.Class_Hero1 == iClass1 && kClass.Class_Hero2 == iClass3 && kClass.Class_Hero3 == iClass2)
			bFound = true;
		else if (kClass.Class_Hero1 == iClass2 && kClass.Class_Hero2 == iClass1 && kClass.Class_Hero3 == iClass3)
			bFound = true;
		else if (kClass.Class_Hero1 == iClass2 && kClass.Class_Hero2 == iClass3 && kClass.Class_Hero3 == iClass1)
			bFound = true;
		else if (kClass.Class_Hero1 == iClass3 && kClass.Class_Hero2 == iClass1 && kClass.Class_Hero3 == iClass2)
			bFound = true;
		else if (kClass.Class_Hero1 == iClass3 && kClass.Class_Hero2 == iClass2 && kClass.Class_Hero3 == iClass1)
			bFound = true;

		return bFound;
	}

	/// <summary>
	/// Runs a first-match search over HeroEffectKind.list on the heroes' Kind values, with the same
	/// null rule and list-order tie-break as CheckClass.
	/// </summary>
	static TBL.WD_HeroEffect.HeroEffectKind.Values CheckKind(TBL.WD_Hero.HeroBase.Values kHero1, TBL.WD_Hero.HeroBase.Values kHero2, TBL.WD_Hero.HeroBase.Values kHero3)
	{
		if (kHero1 == null || kHero2 == null || kHero3 == null)
			return null;

		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectKind.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectKind.Values kKind = TBL.WD_HeroEffect.HeroEffectKind.list[i];

			if (_CheckKind(kHero1.Kind, kHero2.Kind, kHero3.Kind, kKind))
			{
				return kKind;
			}
		}

		return null;
	}

	/// <summary>
	/// Adds the TeamBuffIndex of every matching kind row, skipping indices already in the list.
	/// </summary>
	static void CheckKind2(int iKind1, int iKind2, int iKind3, ref List<int> kFoundList)
	{
		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectKind.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectKind.Values kKind = TBL.WD_HeroEffect.HeroEffectKind.list[i];

			if (_CheckKind(iKind1, iKind2, iKind3, kKind))
			{
				if (kFoundList.Contains(kKind.TeamBuffIndex) == false)
					kFoundList.Add(kKind.TeamBuffIndex);
			}
		}
	}

	/// <summary>
	/// Compares three Kind values regardless of order, using the same six permutations as
	/// _CheckClass.
	/// </summary>
	static bool _CheckKind(int iKind1, int iKind2, int iKind3, TBL.WD_HeroEffect.HeroEffectKind.Values kKind)
	{
		bool bFound = false;
		if (kKind.Kind_Hero1 == iKind1 && kKind.Kind_Hero2 == iKind2 && kKind.Kind_Hero3 == iKind3)
			bFound = true;
		else if (kKind.Kind_Hero1 == iKind1 && kKind.Kind_Hero2 == iKind3 && kKind.Kind_Hero3 == iKind2)
			bFound = true;
		else if (kKind.Kind_Hero1 == iKind2 && kKind.Kind_Hero2 == iKind1 && kKind.Kind_Hero3 == iKind3)
			bFound = true;
		else if (kKind.Kind_Hero1 == iKind2 && kKind.Kind_Hero2 == iKind3 && kKind.Kind_Hero3 == iKind1)
			bFound = true;
		else if (kKind.Kind_Hero1 == iKind3 && kKind.Kind_Hero2 == iKind1 && kKind.Kind_Hero3 == iKind2)
			bFound = true;
		else if (kKind.Kind_Hero1 == iKind3 && kKind.Kind_Hero2 == iKind2 && kKind.Kind_Hero3 == iKind1)
			bFound = true;

		return bFound;
	}

	/// <summary>
	/// Runs a first-match search over HeroEffectCategory.list using the heroes' HeroCategory
	/// strings. Returns null if a hero is missing or no row matches.
	/// </summary>
	static TBL.WD_HeroEffect.HeroEffectCategory.Values CheckCategory(TBL.WD_Hero.HeroBase.Values kHero1, TBL.WD_Hero.HeroBase.Values kHero2, TBL.WD_Hero.HeroBase.Values kHero3)
	{
		if (kHero1 == null || kHero2 == null || kHero3 == null)
			return null;

		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectCategory.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectCategory.Values kCategory = TBL.WD_HeroEffect.HeroEffectCategory.list[i];

			if (_CheckCategory(kHero1.HeroCategory, kHero2.HeroCategory, kHero3.HeroCategory, kCategory))
			{
				return kCategory;
			}
		}

		return null;
	}

	/// <summary>
	/// Runs the collect-all category pass; like the other *2 helpers, it appends to the caller's
	/// list and never removes entries.
	/// </summary>
	static void CheckCategory2(string kCategory1, string kCategory2, string kCategory3, ref List<int> kFoundList)
	{
		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectCategory.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectCategory.Values kCategory = TBL.WD_HeroEffect.HeroEffectCategory.list[i];

			if (_CheckCategory(kCategory1, kCategory2, kCategory3, kCategory))
			{
				if (kFoundList.Contains(kCategory.TeamBuffIndex) == false)
					kFoundList.Add(kCategory.TeamBuffIndex);
			}
		}
	}

	/// <summary>
	/// Tests strings regardless of order. C# string == compares contents ordinally, so matching is
	/// case-sensitive and "AB" does not match "ab". Two null strings compare equal, so a null row
	/// field matches a null hero field.
	/// </summary>
	static bool _CheckCategory(string kCategory1, string kCategory2, string kCategory3, TBL.WD_HeroEffect.HeroEffectCategory.Values kCategory)
	{
		bool bFound = false;
		if (kCategory.Category_Hero1 == kCategory1 && kCategory.Category_Hero2 == kCategory2 && kCategory.Category_Hero3 == kCategory3)
			bFound = true;
		else if (kCategory.Category_Hero1 == kCategory1 && kCategory.Category_Hero2 == kCategory3 && kCategory.Category_Hero3 == kCategory2)
			bFound = true;
		else if (kCategory.Category_Hero1 == kCategory2 && kCategory.Category_Hero2 == kCategory1 && kCategory.Category_Hero3 == kCategory3)
			bFound = true;
		else if (kCategory.Category_Hero1 == kCategory2 && kCategory.Category_Hero2 == kCategory3 && kCategory.Category_Hero3 == kCategory1)
			bFound = true;
		else if (kCategory.Category_Hero1 == kCategory3 && kCategory.Category_Hero2 == kCategory1 && kCategory.Category_Hero3 == kCategory2)
			bFound = true;
		else if (kCategory.Category_Hero1 == kCategory3 && kCategory.Category_Hero2 == kCategory2 && kCategory.Category_Hero3 == kCategory1)
			bFound = true;

		return bFound;
	}

	/// <summary>
	/// Runs a first-match search over HeroEffectSubCategory.list using the heroes' HeroSubCategory
	/// strings, in list order.
	/// </summary>
	static TBL.WD_HeroEffect.HeroEffectSubCategory.Values CheckSubCategory(TBL.WD_Hero.HeroBase.Values kHero1, TBL.WD_Hero.HeroBase.Values kHero2, TBL.WD_Hero.HeroBase.Values kHero3)
	{
		if (kHero1 == null || kHero2 == null || kHero3 == null)
			return null;

		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectSubCategory.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectSubCategory.Values kSubCategory = TBL.WD_HeroEffect.HeroEffectSubCategory.list[i];

			if (_CheckSubCategory(kHero1.HeroSubCategory, kHero2.HeroSubCategory, kHero3.HeroSubCategory, kSubCategory))
			{
				return kSubCategory;
			}
		}

		return null;
	}

	/// <summary>
	/// Runs the collect-all sub-category pass, appending TeamBuffIndex values not yet in the list.
	/// </summary>
	static void CheckSubCategory2(string kSubCategory1, string kSubCategory2, string kSubCategory3, ref List<int> kFoundList)
	{
		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectSubCategory.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectSubCategory.Values kSubCategory = TBL.WD_HeroEffect.HeroEffectSubCategory.list[i];

			if (_CheckSubCategory(kSubCategory1, kSubCategory2, kSubCategory3, kSubCategory))
			{
				if (kFoundList.Contains(kSubCategory.TeamBuffIndex) == false)
					kFoundList.Add(kSubCategory.TeamBuffIndex);
			}
		}
	}

	/// <summary>
	/// Applies the same permutation test as _CheckCategory to the SubCategory_Hero fields, with the
	/// same case-sensitive string equality.
	/// </summary>
	static bool _CheckSubCategory(string kSubCategory1, string kSubCategory2, string kSubCategory3, TBL.WD_HeroEffect.HeroEffectSubCategory.Values kSubCategory)
	{
		bool bFound = false;
		if (kSubCategory.SubCategory_Hero1 == kSubCategory1 && kSubCategory.SubCategory_Hero2 == kSubCategory2 && kSubCategory.SubCategory_Hero3 == kSubCategory3)
			bFound = true;
		else if (kSubCategory.SubCategory_Hero1 == kSubCategory1 && kSubCategory.SubCategory_Hero2 == kSubCategory3 && kSubCategory.SubCategory_Hero3 == kSubCategory2)
			bFound = true;
		else if (kSubCategory.SubCategory_Hero1 == kSubCategory2 && kSubCategory.SubCategory_Hero2 == kSubCategory1 && kSubCategory.SubCategory_Hero3 == kSubCategory3)
			bFound = true;
		else if (kSubCategory.SubCategory_Hero1 == kSubCategory2 && kSubCategory.SubCategory_Hero2 == kSubCategory3 && kSubCategory.SubCategory_Hero3 == kSubCategory1)
			bFound = true;
		else if (kSubCategory.SubCategory_Hero1 == kSubCategory3 && kSubCategory.SubCategory_Hero2 == kSubCategory1 && kSubCategory.SubCategory_Hero3 == kSubCategory2)
			bFound = true;
		else if (kSubCategory.SubCategory_Hero1 == kSubCategory3 && kSubCategory.SubCategory_Hero2 == kSubCategory2 && kSubCategory.SubCategory_Hero3 == kSubCategory1)
			bFound = true;

		return bFound;
	}

	/// <summary>
	/// Runs a first-match search over HeroEffectType.list, comparing the heroes' TypeClass strings
	/// against each row's Type_Hero fields.
	/// </summary>
	static TBL.WD_HeroEffect.HeroEffectType.Values CheckType(TBL.WD_Hero.HeroBase.Values kHero1, TBL.WD_Hero.HeroBase.Values kHero2, TBL.WD_Hero.HeroBase.Values kHero3)
	{
		if (kHero1 == null || kHero2 == null || kHero3 == null)
			return null;

		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectType.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectType.Values kType = TBL.WD_HeroEffect.HeroEffectType.list[i];

			if (_CheckType(kHero1.TypeClass, kHero2.TypeClass, kHero3.TypeClass, kType))
			{
				return kType;
			}
		}

		return null;
	}

	/// <summary>
	/// Runs the collect-all type pass; in GetTeamEffectBuffList it runs right after kind and ahead
	/// of category.
	/// </summary>
	static void CheckType2(string kType1, string kType2, string kType3, ref List<int> kFoundList)
	{
		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectType.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectType.Values kType = TBL.WD_HeroEffect.HeroEffectType.list[i];

			if (_CheckType(kType1, kType2, kType3, kType))
			{
				if (kFoundList.Contains(kType.TeamBuffIndex) == false)
					kFoundList.Add(kType.TeamBuffIndex);
			}
		}
	}

	/// <summary>
	/// Tests three TypeClass strings against the row's Type_Hero1..3 fields regardless of order,
	/// using ordinal, case-sensitive equality.
	/// </summary>
	static bool _CheckType(string kType1, string kType2, string kType3, TBL.WD_HeroEffect.HeroEffectType.Values kType)
	{
		bool bFound = false;
		if (kType.Type_Hero1 == kType1 && kType.Type_Hero2 == kType2 && kType.Type_Hero3 == kType3)
			bFound = true;
		else if (kType.Type_Hero1 == kType1 && kType.Type_Hero2 == kType3 && kType.Type_Hero3 == kType2)
			bFound = true;
		else if (kType.Type_Hero1 == kType2 && kType.Type_Hero2 == kType1 && kType.Type_Hero3 == kType3)
			bFound = true;
		else if (kType.Type_Hero1 == kType2 && kType.Type_Hero2 == kType3 && kType.Type_Hero3 == kType1)
			bFound = true;
		else if (kType.Type_Hero1 == kType3 && kType.Type_Hero2 == kType1 && kType.Type_Hero3 == kType2)
			bFound = true;
		else if (kType.Type_Hero1 == kType3 && kType.Type_Hero2 == kType2 && kType.Type_Hero3 == kType1)
			bFound = true;

		return bFound;
	}

	/// <summary>
	/// This is the last table in the first-match priority. Its rows name three exact HeroIndex
	/// values, so it decides the result only when no earlier table matched the party.
	/// </summary>
	static TBL.WD_HeroEffect.HeroEffectIndex.Values CheckIndex(TBL.WD_Hero.HeroBase.Values kHero1, TBL.WD_Hero.HeroBase.Values kHero2, TBL.WD_Hero.HeroBase.Values kHero3)
	{
		if (kHero1 == null || kHero2 == null || kHero3 == null)
			return null;

		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectIndex.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectIndex.Values kIndex = TBL.WD_HeroEffect.HeroEffectIndex.list[i];

			if (_CheckIndex(kHero1.HeroIndex, kHero2.HeroIndex, kHero3.HeroIndex, kIndex))
			{
				return kIndex;
			}
		}

		return null;
	}

	/// <summary>
	/// Runs the collect-all identity pass last, so its indices follow all others in the list.
	/// </summary>
	static void CheckIndex2(int iIndex1, int iIndex2, int iIndex3, ref List<int> kFoundList)
	{
		for (int i = 0, icnt = TBL.WD_HeroEffect.HeroEffectIndex.list.Count; i < icnt; i++)
		{
			TBL.WD_HeroEffect.HeroEffectIndex.Values kIndex = TBL.WD_HeroEffect.HeroEffectIndex.list[i];

			if (_CheckIndex(iIndex1, iIndex2, iIndex3, kIndex))
			{
				if (kFoundList.Contains(kIndex.TeamBuffIndex) == false)
					kFoundList.Add(kIndex.TeamBuffIndex);
			}
		}
	}

	/// <summary>
	/// Matches only the exact trio of heroes, in any seat order. Example: row (101, 205, 330)
	/// matches party (330, 101, 205) at the fourth branch. A party that repeats one hero, such as
	/// (101, 101, 205), cannot match it.
	/// </summary>
	static bool _CheckIndex(int iIndex1, int iIndex2, int iIndex3, TBL.WD_HeroEffect.HeroEffectIndex.Values kIndex)
	{
		bool bFound = false;
		if (kIndex.Index_Hero1 == iIndex1 && kIndex.Index_Hero2 == iIndex2 && kIndex.Index_Hero3 == iIndex3)
			bFound = true;
		else if (kIndex.Index_Hero1 == iIndex1 && kIndex.Index_Hero2 == iIndex3 && kIndex.Index_Hero3 == iIndex2)
			bFound = true;
		else if (kIndex.Index_Hero1 == iIndex2 && kIndex.Index_Hero2 == iIndex1 && kIndex.Index_Hero3 == iIndex3)
			bFound = true;
		else if (kIndex.Index_Hero1 == iIndex2 && kIndex.Index_Hero2 == iIndex3 && kIndex.Index_Hero3 == iIndex1)
			bFound = true;
		else if (kIndex.Index_Hero1 == iIndex3 && kIndex.Index_Hero2 == iIndex1 && kIndex.Index_Hero3 == iIndex2)
			bFound = true;
		else if (kIndex.Index_Hero1 == iIndex3 && kIndex.Index_Hero2 == iIndex2 && kIndex.Index_Hero3 == iIndex1)
			bFound = true;

		return bFound;
	}
}

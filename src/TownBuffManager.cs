/*
 * Applies the player's town buffs, which are kept in
 * UserDataManager.Instance.MyBuffList.elementVector and read or changed by every method here.
 * Update2 counts each buff's remaining seconds down and, when one runs out, asks the town view to
 * refresh through UpdateBuff. ClearOriginTownBuff removes temple-type buffs. The static Get
 * methods cut a base cost or time by a rate: they sum per-buff values from the buff tables, clamp
 * the sum, and subtract the floored share. Buffs whose remaining seconds are zero or less never
 * count.
 */
using System;
using TBL;
using TBL.WD_Buff;
using UnityEngine;

[Serializable] 
public class TownBuffManager
{
	public TownBuffManager ()
	{

	}

	/// <summary>
	/// Returns the instance held by ObjectManager; no instance is created here.
	/// </summary>
	public static TownBuffManager Instance
	{
		get { return ObjectManager.Instance.mTownBuffManager; }
	}

    public void Update2(float fDeltatime)
    {
        for (int i = 0; i < UserDataManager.Instance.MyBuffList.elementVector.Count; ++i)
        {
            WD_Struct.BuffInfo sSlot = UserDataManager.Instance.MyBuffList.elementVector[i];

            // Buffs already at zero or below are skipped, so an expired buff is not counted down
            // again.
            if (sSlot.m_fRemainSec <= 0) continue;

            // The countdown uses Unity's Time.deltaTime.
            sSlot.m_fRemainSec -= Time.deltaTime;

            // A buff that crosses below zero is pinned to exactly 0 and triggers a town view
            // refresh.
            if (sSlot.m_fRemainSec < 0)
            {
                sSlot.m_fRemainSec = 0;

                UpdateBuff();
            }
        }
    }

    public void UpdateBuff()
    {
        // The refresh only runs while the current scene type is TOWN; in any other scene nothing
        // happens.
        if (SceneManager.Instance.mSceneType == eSceneType.TOWN)
            TownMaster.Instance.TownMainView.UpdateViewList();
    }

    /// <summary>
    /// 오리진 신전 버프 클리어.
    /// </summary>
    public void ClearOriginTownBuff()
    {
        // Walks backwards so that RemoveAt(i) only shifts entries that have already been visited.
        for (int i = UserDataManager.Instance.MyBuffList.elementVector.Count - 1; i >= 0; --i)
        {
            WD_Struct.BuffInfo bufInfo = UserDataManager.Instance.MyBuffList.elementVector[i];

            TBL.WD_Buff.BuffBase.Values tblBuffBase = TableManager.GetBuffBase(bufInfo.m_nBuffIndex);

            // Only buffs whose table use type equals "BUT_TEMPLE" are removed; all other buffs
            // stay in the list.
            if (tblBuffBase.BuffUseType.CompareTo("BUT_TEMPLE") == 0)
            {
                UserDataManager.Instance.MyBuffList.elementVector.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// 생산 시간 얻어오기.
    /// </summary>
    public static float GetProduceTime(float fTime)
    {
        float fValue = 0;
        float fMinusValue = 0;

        for (int i = 0; i < UserDataManager.Instance.MyBuffList.elementVector.Count; ++i)
        {
            WD_Struct.BuffInfo sSlot = UserDataManager.Instance.MyBuffList.elementVector[i];

            if (sSlot.m_fRemainSec <= 0) continue;

            BuffBase.Values tblBuffBase = TableManager.GetBuffBase(sSlot.m_nBuffIndex);
            BuffTownStat.Values tblBuffTown = TableManager.GetBuffTown(sSlot.m_nBuffIndex);
        }

        // Example: fTime 60 with a rate of 0.25 removes Floor(15) = 15, giving 45. The final clamp
        // keeps the result between 0 and fTime.
        fValue = Mathf.Clamp(fValue, 0, 100.0f);
        fMinusValue = Mathf.Floor(fTime * fValue);

        return Mathf.Clamp(fTime - fMinusValue, 0, fTime);
    }

    /// <summary>
    /// 생산 골드 얻어오기.
    /// </summary>
    public static int GetProduceGold(int iGold)
    {
        float fValue = 0;
        int iMinusValue = 0;

        for (int i = 0; i < UserDataManager.Instance.MyBuffList.elementVector.Count; ++i)
        {
            WD_Struct.BuffInfo sSlot = UserDataManager.Instance.MyBuffList.elementVector[i];

            if (sSlot.m_fRemainSec <= 0) continue;

            BuffBase.Values tblBuffBase = TableManager.GetBuffBase(sSlot.m_nBuffIndex);
            BuffTownStat.Values tblBuffTown = TableManager.GetBuffTown(sSlot.m_nBuffIndex);
        }

        fValue = Mathf.Clamp(fValue, 0, 100.0f);
        // Example: iGold 200 with a rate of 0.1 removes FloorToInt(20) = 20, giving 180. The
        // result is not clamped.
        iMinusValue = Mathf.FloorToInt(iGold * fValue);

        return iGold - iMinusValue;
    }

    /// <summary>
    /// 생산 마나스톤 얻어오기.
    /// </summary>
    public static int GetProduceManastone(int iManastone)
    {
        float fValue = 0;
        int iMinusValue = 0;

        for (int i = 0; i < UserDataManager.Instance.MyBuffList.elementVector.Count; ++i)
        {
            WD_Struct.BuffInfo sSlot = UserDataManager.Instance.MyBuffList.elementVector[i];

            if (sSlot.m_fRemainSec <= 0) continue;

            BuffBase.Values tblBuffBase = TableManager.GetBuffBase(sSlot.m_nBuffIndex);
            BuffTownStat.Values tblBuffTown = TableManager.GetBuffTown(sSlot.m_nBuffIndex);
        }

        fValue = Mathf.Clamp(fValue, 0, 100.0f);
        // Same rule as GetProduceGold. Example: iManastone 50 with a rate of 0.2 removes 10,
        // giving 40.
        iMinusValue = Mathf.FloorToInt(iManastone * fValue);

        return iManastone - iMinusValue;
    }

    /// <summary>
    /// 건설 시간 얻어오기.
    /// </summary>
    public static float GetBuildTime(float fTime)
    {
        float fValue = 0;
        float fMinusValue = 0;
        
        for (int i = 0; i < UserDataManager.Instance.MyBuffList.elementVector.Count; ++i)
        {
            WD_Struct.BuffInfo sSlot = UserDataManager.Instance.MyBuffList.elementVector[i];

            if (sSlot.m_fRemainSec <= 0) continue;

            BuffBase.Values tblBuffBase = TableManager.GetBuffBase(sSlot.m_nBuffIndex);
            BuffTownStat.Values tblBuffTown = TableManager.GetBuffTown(sSlot.m_nBuffIndex);

            // Only buffs with the construction-reduce effect type add to the rate, and the rates
            // of several such buffs are summed.
            if (tblBuffBase.BuffEffectType.CompareTo("BFT_REDUCERESOURCE_CONSTRUCTION") == 0)
            {
                fValue += tblBuffTown.ReduceBuildTime;
            }
        }

        fValue = Mathf.Clamp(fValue, 0, 100.0f);
        // Example: fTime 60 with a summed ReduceBuildTime of 0.25 removes 15, giving 45. A sum of
        // 2 removes 120, and the clamp turns -60 into 0.
        fMinusValue = Mathf.Floor(fTime * fValue);

        return Mathf.Clamp(fTime - fMinusValue, 0, fTime);
    }

    /// <summary>
    /// 건설 골드 얻어오기.
    /// </summary>
    public static int GetBuildGold(int iGold)
    {
        float fValue = 0;
        int iMinusValue = 0;

        for (int i = 0; i < UserDataManager.Instance.MyBuffList.elementVector.Count; ++i)
        {
            WD_Struct.BuffInfo sSlot = UserDataManager.Instance.MyBuffList.elementVector[i];

            if (sSlot.m_fRemainSec <= 0) continue;

            BuffBase.Values tblBuffBase = TableManager.GetBuffBase(sSlot.m_nBuffIndex);
            BuffTownStat.Values tblBuffTown = TableManager.GetBuffTown(sSlot.m_nBuffIndex);

            // Uses the same effect-type filter as GetBuildTime, but sums ReduceBuildGold instead.
            if (tblBuffBase.BuffEffectType.CompareTo("BFT_REDUCERESOURCE_CONSTRUCTION") == 0)
            {
                fValue += tblBuffTown.ReduceBuildGold;
            }
        }

        // Example: iGold 100 with a rate of 0.3 removes FloorToInt(30) = 30, giving 70. The rate
        // is clamped to 1, so a summed rate above 1 gives 0.
        fValue = Mathf.Clamp(fValue, 0, 1.0f);
        iMinusValue = Mathf.FloorToInt(iGold * fValue);

        return iGold - iMinusValue;
    }

    /// <summary>
    /// 건설 마나스톤 얻어오기.
    /// </summary>
    public static int GetBuildManastone(int iManastone)
    {
        float fValue = 0;
        int iMinusValue = 0;

        for (int i = 0; i < UserDataManager.Instance.MyBuffList.elementVector.Count; ++i)
        {
            WD_Struct.BuffInfo sSlot = UserDataManager.Instance.MyBuffList.elementVector[i];

            if (sSlot.m_fRemainSec <= 0) continue;

            BuffBase.Values tblBuffBase = TableManager.GetBuffBase(sSlot.m_nBuffIndex);
            BuffTownStat.Values tblBuffTown = TableManager.GetBuffTown(sSlot.m_nBuffIndex);
        }

        fValue = Mathf.Clamp(fValue, 0, 100.0f);
        // Example: iManastone 80 with a rate of 0.5 removes FloorToInt(40) = 40, giving 40. As
        // with the gold results, there is no final clamp.
        iMinusValue = Mathf.FloorToInt(iManastone * fValue);

        return iManastone - iMinusValue;
    }
}

using UnityEngine;

/// <summary>
/// Places the user's buildings in the town, under this object.
/// </summary>
public class BuildController : MonoBehaviour
{
    /// <summary>
    /// Removes the buildings placed before and places one per stored building.
    /// </summary>
    public void LoadingBuildingFromGlobalData(bool bFlag1, bool bFlag2)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Destroy(transform.GetChild(i).gameObject);
        }

        foreach (WD_Struct.BuildingInfo BuildingInfo in UserDataManager.Instance.MyBuildingList.elementVector)
        {
            GameObject BuildingObj = new GameObject("Building_" + BuildingInfo.m_nDBKey.ToString());
            DefaultBuilding Building = BuildingObj.AddComponent<DefaultBuilding>();
            Building.TableIndex = BuildingInfo.m_nTableIndex;
            Building.DBKey = BuildingInfo.m_nDBKey;
            BuildingObj.transform.parent = transform;
        }
    }
}

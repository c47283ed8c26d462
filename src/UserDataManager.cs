/// <summary>
/// The user's data as the server sent it: buildings, buffs, items and the user's own info.
/// </summary>
public class UserDataManager
{
    private static UserDataManager mInstance = null;

    public static UserDataManager Instance
    {
        get
        {
            if (mInstance == null)
                mInstance = new UserDataManager();
            return mInstance;
        }
    }

    /// <summary>
    /// Null until the user's buildings arrive.
    /// </summary>
    public WD_Struct.ListInfo<WD_Struct.BuildingInfo> MyBuildingList = null;
    public WD_Struct.ListInfo<WD_Struct.BuffInfo> MyBuffList = new WD_Struct.ListInfo<WD_Struct.BuffInfo>();
    public WD_Struct.ListInfo<WD_Struct.ItemInfo> MyItemList = new WD_Struct.ListInfo<WD_Struct.ItemInfo>();
    public WD_Struct.UserInfo MyUserInfo = new WD_Struct.UserInfo();

    public WD_Struct.BuildingInfo GetBuildingInfoByDBKey(int DBKey)
    {
        if (MyBuildingList == null)
            return null;
        return MyBuildingList.elementVector.Find(Building => Building.m_nDBKey == DBKey);
    }

    public int GetMyItemCount()
    {
        return MyItemList.elementVector.Count;
    }

    public int GetWareHouseMaxCount()
    {
        return MyUserInfo.m_nWareHouseMaxCount;
    }

    public string GetMyNick()
    {
        return MyUserInfo.m_sNick;
    }
}

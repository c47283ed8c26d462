using System.Collections.Generic;

/// <summary>
/// The user's data as the server sends it.
/// </summary>
public class WD_Struct
{
    /// <summary>
    /// One placed building, with its own bonus on each stat over the table's.
    /// </summary>
    public class BuildingInfo
    {
        public int m_nDBKey;
        public int m_nTableIndex;
        public int m_nAddHP;
        public int m_nAddDP;
        public int m_nAddAP;
        public float m_fAddRange;
        public float m_fAddASpeed;
    }

    /// <summary>
    /// A class, not a struct, so that a timer changed through a list entry stays changed.
    /// </summary>
    public class BuffInfo
    {
        public int m_nBuffIndex;
        public float m_fRemainSec;
    }

    public class ItemInfo
    {
    }

    public class UserInfo
    {
        public string m_sNick = string.Empty;
        public int m_nWareHouseMaxCount;
    }

    /// <summary>
    /// One of the user's lists.
    /// </summary>
    public class ListInfo<T>
    {
        public List<T> elementVector = new List<T>();
    }
}

using System.Collections.Generic;

namespace TBL.WD_User
{
    /// <summary>
    /// What a new user starts with; the table has one row.
    /// </summary>
    public class UserDefault
    {
        public class Values
        {
            public int Index;
            public int StartResident;
        }

        public static List<Values> list = new List<Values>();
    }
}

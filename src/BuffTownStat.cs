using System.Collections.Generic;

namespace TBL.WD_Buff
{
    /// <summary>
    /// A town buff's rates, as a share of the cost taken off.
    /// </summary>
    public class BuffTownStat
    {
        public class Values
        {
            public int Index;
            public float ReduceBuildTime;
            public float ReduceBuildGold;
        }

        public static List<Values> list = new List<Values>();
    }
}

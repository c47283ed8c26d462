using System.Collections.Generic;

namespace TBL.WD_Buff
{
    /// <summary>
    /// A buff: where it is used and what it does.
    /// </summary>
    public class BuffBase
    {
        public class Values
        {
            public int Index;
            public string BuffUseType;
            public string BuffEffectType;
        }

        public static List<Values> list = new List<Values>();
    }
}

using System.Collections.Generic;

namespace TBL.WD_HeroEffect
{
    /// <summary>
    /// A team bonus for three heroes' type values.
    /// </summary>
    public class HeroEffectType
    {
        public class Values
        {
            public int Index;
            public string Type_Hero1;
            public string Type_Hero2;
            public string Type_Hero3;
            public int TeamBuffIndex;
            public int HeroEffectName_Index;
        }

        public static List<Values> list = new List<Values>();
    }
}

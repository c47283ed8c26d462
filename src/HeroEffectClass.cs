using System.Collections.Generic;

namespace TBL.WD_HeroEffect
{
    /// <summary>
    /// A team bonus for three heroes' class values.
    /// </summary>
    public class HeroEffectClass
    {
        public class Values
        {
            public int Index;
            public int Class_Hero1;
            public int Class_Hero2;
            public int Class_Hero3;
            public int TeamBuffIndex;
            public int HeroEffectName_Index;
        }

        public static List<Values> list = new List<Values>();
    }
}

using System.Collections.Generic;

namespace TBL.WD_HeroEffect
{
    /// <summary>
    /// A team bonus for three heroes' kind values.
    /// </summary>
    public class HeroEffectKind
    {
        public class Values
        {
            public int Index;
            public int Kind_Hero1;
            public int Kind_Hero2;
            public int Kind_Hero3;
            public int TeamBuffIndex;
            public int HeroEffectName_Index;
        }

        public static List<Values> list = new List<Values>();
    }
}

/*
 * Team bonus rows keyed by three hero indexes; as DataTests shows, a party matches a row in any
 * hero order. All rows share one static list.
 */
using System.Collections.Generic;

namespace TBL.WD_HeroEffect
{
    /// <summary>
    /// A team bonus for three heroes' indexes.
    /// </summary>
    public class HeroEffectIndex
    {
        public class Values
        {
            public int Index;
            public int Index_Hero1;
            public int Index_Hero2;
            public int Index_Hero3;
            public int TeamBuffIndex;
            public int HeroEffectName_Index;
        }

        public static List<Values> list = new List<Values>();
    }
}

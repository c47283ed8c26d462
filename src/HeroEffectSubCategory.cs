/*
 * Team bonus rows keyed by three HeroSubCategory strings from HeroBase. A party matches in any
 * order, so Mage, Knight, Archer fits heroes 101, 102 and 103 in DataTests.
 */
using System.Collections.Generic;

namespace TBL.WD_HeroEffect
{
    /// <summary>
    /// A team bonus for three heroes' sub-category values.
    /// </summary>
    public class HeroEffectSubCategory
    {
        public class Values
        {
            public int Index;
            public string SubCategory_Hero1;
            public string SubCategory_Hero2;
            public string SubCategory_Hero3;
            public int TeamBuffIndex;
            public int HeroEffectName_Index;
        }

        public static List<Values> list = new List<Values>();
    }
}

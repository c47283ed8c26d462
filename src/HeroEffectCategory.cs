/*
 * Each row ties three heroes' category strings to a team buff index and a name index, kept in one
 * static list that starts empty.
 */
using System.Collections.Generic;

namespace TBL.WD_HeroEffect
{
    /// <summary>
    /// A team bonus for three heroes' category values.
    /// </summary>
    public class HeroEffectCategory
    {
        public class Values
        {
            public int Index;
            /// <summary>
            /// Held as strings, while the class and kind tables hold ints.
            /// </summary>
            public string Category_Hero1;
            public string Category_Hero2;
            public string Category_Hero3;
            public int TeamBuffIndex;
            public int HeroEffectName_Index;
        }

        public static List<Values> list = new List<Values>();
    }
}

using System.Collections.Generic;

namespace TBL.WD_Hero
{
    /// <summary>
    /// One hero: its index and the fields that team bonuses match on.
    /// </summary>
    public class HeroBase
    {
        public class Values
        {
            public int HeroIndex;
            public int Class;
            public int Kind;
            public string TypeClass;
            public string HeroCategory;
            public string HeroSubCategory;
        }

        public static List<Values> list = new List<Values>();
    }
}

/*
 * Holds rows of building output settings as plain fields with no logic, all kept in one static
 * list.
 */
using System.Collections.Generic;

namespace TBL.WD_Building
{
    /// <summary>
    /// A building's output per second and its caps.
    /// </summary>
    public class BuildingFunction
    {
        public class Values
        {
            public int Index;
            public float GoldTickSec;
            public float ManaStoneTicSec;
            public float SoulTicSec;
            public int MaxGold;
            public int MaxManaStone;
            public int MaxSoul;
        }

        /// <summary>
        /// Starts empty and is shared by the whole program, so no row is found until rows are
        /// added.
        /// </summary>
        public static List<Values> list = new List<Values>();
    }
}

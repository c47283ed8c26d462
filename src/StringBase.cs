using System.Collections.Generic;

namespace TBL.WD_String
{
    /// <summary>
    /// A text of the game, by index.
    /// </summary>
    public class StringBase
    {
        public class Values
        {
            public int Index;
            public string Text;
        }

        public static List<Values> list = new List<Values>();
    }
}

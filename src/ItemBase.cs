using System.Collections.Generic;

namespace TBL.WD_Item
{
    /// <summary>
    /// An item: its name and its sprite.
    /// </summary>
    public class ItemBase
    {
        public class Values
        {
            public int Index;
            public string ItemName;
            public string SpriteName;
            public string AtlasName;
        }

        public static List<Values> list = new List<Values>();
    }
}

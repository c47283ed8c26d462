using System.Collections.Generic;

namespace TBL.WD_Building
{
    /// <summary>
    /// One level of one kind of building (BaseIndex): its stats, skills and the items it produces.
    /// </summary>
    public class BuildingBase
    {
        public class Values
        {
            public int Index;
            public int BaseIndex;
            public int BuildingLevel;
            public int BuildingHP;
            public int BuildingDP;
            public int BuildingAP;
            public float AttackRange;
            public float AttackSpeed;
            public string SpecialDesc;
            public List<int> SkillList = new List<int>();
            public int[] ItemProduceIndexs = new int[0];
        }

        public static List<Values> list = new List<Values>();
    }
}

using System.Collections.Generic;

namespace TBL.WD_Skill
{
    /// <summary>
    /// A skill: its name, description and sprite.
    /// </summary>
    public class SkillBase
    {
        public class Values
        {
            public int Index;
            public string SkillName;
            public string SkillDesc;
            public string SpriteName;
            public string AtlasName;
        }

        public static List<Values> list = new List<Values>();
    }
}

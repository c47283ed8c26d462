/// <summary>
/// An entry of a building's skill list, which also gives its skill's name and description.
/// </summary>
public class BuildingSkillListItemView : HeroLobbySkillListItemView
{
    public string SkillName
    {
        get { return TableManager.GetSkillBase(SkillIndex).SkillName; }
    }

    public string SkillDesc
    {
        get { return TableManager.GetSkillBase(SkillIndex).SkillDesc; }
    }
}

using UnityEngine;

/// <summary>
/// One entry of a skill list: the skill's image, its button and its selection mark.
/// </summary>
public class HeroLobbySkillListItemView : MonoBehaviour
{
    public UISprite Spr_SkillImg;
    public int SkillIndex;
    public UIButtonMessage Msg_SkillBtn;
    public GameObject Obj_Select;

    public void OffSelect()
    {
        Obj_Select.SetActive(false);
    }
}

/*
 * Holds inspector-set sprite, label and grid references for one list item; no logic of its own.
 */
using UnityEngine;

public class Guild_GuildClassListItemView : MonoBehaviour 
{
    public UISprite Spr_ClassBase; 
    public UISprite Spr_ClassTier;
    public UISprite Spr_BG;
    public UILabel Label_Gp;
    public UIGrid Grid_SkillList;
}

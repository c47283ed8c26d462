using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the editor's part: the objects and references that the town scene and its prefabs hold.
/// </summary>
public static class TownScene
{
    /// <summary>
    /// Clears the scene and builds it anew: SceneManager's prefab at its Resources path (town and
    /// battle inside), the skill atlas, and the ObjectManager and SceneChangeMaster of the scene.
    /// </summary>
    public static void Build()
    {
        Host.ClearScene();

        GameObject Prefab = new GameObject("SceneManager");
        Host.PutAsset("Prefab/Global/SceneManager", Prefab);
        SceneManager Manager = Prefab.AddComponent<SceneManager>();
        Manager.Obj_Town = Child(Prefab, "Obj_Town");
        Manager.Obj_Battle = Child(Prefab, "Obj_Battle");

        TownMaster Town = Manager.Obj_Town.AddComponent<TownMaster>();
        Manager.Inst_TownMaster = Town;
        Town._BuildController = Child(Manager.Obj_Town, "Buildings").AddComponent<BuildController>();
        Town.TownMainView = Child(Manager.Obj_Town, "TownMainView").AddComponent<TownMainViewController>();
        Town.TownMainView.Grid_BuffList = Child(Town.TownMainView.gameObject, "Grid_BuffList").AddComponent<UIGrid>();
        Town.TownMainView.Obj_ResidentRoot = Child(Town.TownMainView.gameObject, "Residents");
        Child(Town.TownMainView.Obj_ResidentRoot, "Resident_1");
        Child(Town.TownMainView.Obj_ResidentRoot, "Resident_2");

        Manager.Inst_BattleMaster = Manager.Obj_Battle.AddComponent<NewBattleMaster>();
        Manager.Obj_Battle.AddComponent<NewBattleUI_InBattle>();
        NewBattleUI_Debug DebugPanel = Child(Manager.Obj_Battle, "BattleUI_Debug").AddComponent<NewBattleUI_Debug>();
        DebugPanel.Btn_TestResult = Button(DebugPanel.gameObject, "Btn_TestResult", "OnClick_TestResult").GetComponent<UIButton>();
        Button(DebugPanel.gameObject, "Btn_SaveLog", "OnClickSaveLog");

        GameObject Atlas = new GameObject("Atlas_Skill");
        Host.PutAsset("Atlas_Skill", Atlas.AddComponent<UIAtlas>());

        new GameObject("ObjectManager").AddComponent<ObjectManager>();
        new GameObject("SceneChangeMaster").AddComponent<SceneChangeMaster>();
    }

    /// <summary>
    /// An info panel with its window, sub description and a label for each of its label fields; its
    /// buttons' messages go to the panel itself.
    /// </summary>
    public static T Panel<T>() where T : BuildingInfoUI, new()
    {
        GameObject PanelObj = new GameObject(typeof(T).Name);
        T Panel = PanelObj.AddComponent<T>();
        Panel.BuildingInfoWindowObj = Child(PanelObj, "Window");
        Panel.Obj_SubDesc = Child(PanelObj, "SubDesc");
        Panel.MsgTargetObj = PanelObj;
        foreach (FieldInfo Field in typeof(T).GetFields())
        {
            if (Field.FieldType == typeof(UILabel))
                Field.SetValue(Panel, Child(PanelObj, Field.Name).AddComponent<UILabel>());
        }
        return Panel;
    }

    /// <summary>
    /// The defence panel, with its gem slots, gem button, skill grid and the skill item prefab.
    /// </summary>
    public static InfoUI_Defence DefencePanel()
    {
        InfoUI_Defence Panel = Panel<InfoUI_Defence>();
        Panel.Obj_Btn_SettingGem = Child(Panel.gameObject, "Btn_SettingGem");
        Panel.BuildingSkillListGrid = Child(Panel.gameObject, "Grid_Skill").AddComponent<UIGrid>();

        GemSettingSlotView Slots = Child(Panel.gameObject, "GemSlots").AddComponent<GemSettingSlotView>();
        Slots.Obj_Slot1 = Child(Slots.gameObject, "Slot1");
        Slots.Obj_Slot2 = Child(Slots.gameObject, "Slot2");
        Slots.Btn_Slot1 = Slots.Obj_Slot1.AddComponent<UIButton>();
        Slots.Btn_Slot2 = Slots.Obj_Slot2.AddComponent<UIButton>();
        Slots.Btn_Slot3 = Child(Slots.gameObject, "Slot3").AddComponent<UIButton>();
        Slots.Obj_Lock1 = Child(Slots.Obj_Slot1, "Lock");
        Slots.Obj_Lock2 = Child(Slots.Obj_Slot2, "Lock");
        Slots.Obj_Lock3 = Child(Slots.Btn_Slot3.gameObject, "Lock");
        Slots.Obj_Lock1.SetActive(false);
        Slots.Obj_Lock2.SetActive(false);
        Slots.Obj_Lock3.SetActive(false);
        Panel._GemSettingSlotView = Slots;

        GameObject Item = new GameObject("BuildingSkillListItem");
        Host.PutAsset("Prefab/UI/BuildingSkillListItem", Item);
        BuildingSkillListItemView ItemView = Item.AddComponent<BuildingSkillListItemView>();
        ItemView.Spr_SkillImg = Child(Item, "Spr_SkillImg").AddComponent<UISprite>();
        ItemView.Msg_SkillBtn = Item.AddComponent<UIButtonMessage>();
        ItemView.Obj_Select = Child(Item, "Select");
        Item.AddComponent<UIPanel>();
        Panel.BuildingSkillListItemPrefab = Item;
        return Panel;
    }

    public static GameObject Child(GameObject Parent, string Name)
    {
        GameObject ChildObj = new GameObject(Name);
        ChildObj.transform.parent = Parent.transform;
        return ChildObj;
    }

    /// <summary>
    /// A button whose click sends FunctionName to Target, as NGUI's UIButtonMessage does.
    /// </summary>
    static GameObject Button(GameObject Target, string Name, string FunctionName)
    {
        GameObject ButtonObj = Child(Target, Name);
        ButtonObj.AddComponent<UIButton>();
        UIButtonMessage Message = ButtonObj.AddComponent<UIButtonMessage>();
        Message.target = Target;
        Message.functionName = FunctionName;
        return ButtonObj;
    }
}

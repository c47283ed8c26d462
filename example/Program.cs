/*
 * Drives the game's scripts through one short session and prints each result. It builds the town
 * scene, loads the example data and loads the town. It then fills the gold mine and defence panels
 * from placed buildings, clicks a skill, reads a team bonus, lets the town buffs tick, and goes to
 * battle and back. Host.RunFrame runs one frame with the given seconds. The zero-second frames let
 * the scripts act on a scene load or a new list without moving any timer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Puts the town scene together, fills the tables and the user's data, and runs the game's scripts
/// through a short session, printing what each step shows.
/// </summary>
public static class Program
{
    public static void Main()
    {
        TownScene.Build();
        ExampleData.Load();

        Console.WriteLine("== Loading the town");
        SceneManager.Instance.LoadScene(eSceneType.TOWN);
        Host.RunFrame(0f);
        PrintBuildings();

        Console.WriteLine("== Gold mine panel (DB key 1)");
        InfoUI_GoldMine GoldMine = TownScene.Panel<InfoUI_GoldMine>();
        // DB key 1 is the gold mine, table 2001, so this prints level 1, HP 500, DP 20, 1800 gold
        // per hour and a cap of 12500.
        GoldMine.SettingUI(PlacedBuilding(1));
        Console.WriteLine("level {0}, HP {1}, DP {2}, gold per hour {3}, gold cap {4}", GoldMine.BuildingInfo_Level.text,
            GoldMine.BuildingInfo_BuildingHP.text, GoldMine.BuildingInfo_BuildingDP.text,
            GoldMine.BuildingInfo_BuildingOP.text, GoldMine.BuildingInfo_BuildingCAP.text);

        Console.WriteLine("== Defence panel (DB key 2)");
        InfoUI_Defence Defence = TownScene.DefencePanel();
        // SettingUI shows the table's stats plus this building's bonuses (HP 900, DP 50, AP 65,
        // range 7, speed 1.5). SettingBuildingSkill fills the skill grid, and the frame after it
        // is run before the grid is read.
        Defence.SettingUI(PlacedBuilding(2));
        Defence.SettingBuildingSkill(PlacedBuilding(2));
        Host.RunFrame(0f);
        Console.WriteLine("level {0}, HP {1}, DP {2}, AP {3}, range {4}, attack speed {5}, gem button shown: {6}",
            Defence.BuildingInfo_Level.text, Defence.BuildingInfo_BuildingHP.text, Defence.BuildingInfo_BuildingDP.text,
            Defence.BuildingInfo_BuildingAP.text, Defence.BuildingInfo_BuildingRange.text,
            Defence.BuildingInfo_BuildingASpeed.text, Defence.Obj_Btn_SettingGem.activeSelf);
        List<string> Skills = new List<string>();
        // Each grid child is named by its place counted from 1 and its skill index, so this prints
        // 1_501 and 2_502 with their skill names.
        for (int i = 0; i < Defence.BuildingSkillListGrid.transform.childCount; i++)
        {
            Transform Item = Defence.BuildingSkillListGrid.transform.GetChild(i);
            Skills.Add(Item.name + " (" + Item.GetComponent<BuildingSkillListItemView>().SkillName + ")");
        }
        Console.WriteLine("skills: " + string.Join(", ", Skills));

        Console.WriteLine("== Click on the skill item 2_502");
        // Child 1 is the 2_502 item; its button message makes the panel show the Frost Arrow name
        // and description.
        Defence.BuildingSkillListGrid.transform.GetChild(1).GetComponent<UIButtonMessage>().OnClick();
        Console.WriteLine("skill name: {0}; description: {1}", Defence.BuildingSkillName.text, Defence.BuildingSkillDesc.text);

        Console.WriteLine("== Team bonus of heroes 103, 101, 102");
        List<int> AllBonuses = new List<int>();
        // The list is only appended to. Here the class row (9001) and the kind row (9002) both
        // match, and GetTeamEffectBuff gives 9001, because, as DataTests shows, a class match
        // comes before a kind match.
        TeamManager.GetTeamEffectBuffList(103, 101, 102, ref AllBonuses);
        Console.WriteLine("bonus {0} \"{1}\"; all that match: {2}", TeamManager.GetTeamEffectBuff(103, 101, 102),
            TeamManager.GetTeamEffectString(103, 101, 102), string.Join(", ", AllBonuses));

        Console.WriteLine("== Town buffs, one second a frame");
        for (int Frame = 1; Frame <= 2; Frame++)
        {
            // Buff 8001 begins with 1.5 s and 8002 with 600 s, so only 8001 can run out within
            // these two seconds.
            Host.RunFrame(1f);
            List<string> Left = new List<string>();
            foreach (WD_Struct.BuffInfo Buff in UserDataManager.Instance.MyBuffList.elementVector)
                Left.Add(Buff.m_nBuffIndex + ": " + Buff.m_fRemainSec + " s");
            Console.WriteLine("frame {0}: {1}; buff list: {2}", Frame, string.Join(", ", Left), Children(TownMaster.Instance.TownMainView.Grid_BuffList.transform));
        }

        Console.WriteLine("== To battle and back");
        SceneManager.Instance.LoadScene(eSceneType.BATTLE);
        Host.RunFrame(0f);
        Console.WriteLine("battle: town shown {0}, battle shown {1}, residents left {2}", SceneManager.Instance.Obj_Town.activeSelf,
            SceneManager.Instance.Obj_Battle.activeSelf, TownMaster.Instance.TownMainView.Obj_ResidentRoot.transform.childCount);
        // The battle scene's debug panel is found by its type. Its test-result button is what
        // leads back to the town, and the frame after the click lets that happen.
        NewBattleUI_Debug DebugPanel = UnityEngine.Object.FindObjectOfType(typeof(NewBattleUI_Debug)) as NewBattleUI_Debug;
        DebugPanel.Btn_TestResult.GetComponent<UIButtonMessage>().OnClick();
        Host.RunFrame(0f);
        Console.WriteLine("result button clicked: town shown {0}, battle shown {1}", SceneManager.Instance.Obj_Town.activeSelf,
            SceneManager.Instance.Obj_Battle.activeSelf);
        PrintBuildings();
    }

    static void PrintBuildings()
    {
        Transform Buildings = TownMaster.Instance._BuildController.transform;
        for (int i = 0; i < Buildings.childCount; i++)
        {
            DefaultBuilding Building = Buildings.GetChild(i).GetComponent<DefaultBuilding>();
            Console.WriteLine("placed {0}: table {1}, DB key {2}", Building.name, Building.TableIndex, Building.DBKey);
        }
    }

    static DefaultBuilding PlacedBuilding(int DBKey)
    {
        // Takes DB key n to be the build controller's child n - 1, which holds only while the
        // buildings are placed in DB key order starting at 1.
        return TownMaster.Instance._BuildController.transform.GetChild(DBKey - 1).GetComponent<DefaultBuilding>();
    }

    static string Children(Transform Parent)
    {
        List<string> Names = new List<string>();
        for (int i = 0; i < Parent.childCount; i++)
            Names.Add(Parent.GetChild(i).name);
        return Names.Count == 0 ? "(empty)" : string.Join(", ", Names);
    }
}

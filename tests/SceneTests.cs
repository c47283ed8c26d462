/*
 * Tests check scene switching against a town scene and example data that are rebuilt before every
 * test: the SceneManager singleton, loading town, battle and login, buff timers, the URLData
 * singleton, two battle debug buttons, and a store item's new badge. Each test drives the game by
 * loading scenes, advancing frames through Host.RunFrame and clicking buttons, then asserts on the
 * shared singletons.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Scene switching, the town buff timers, the URL settings and the battle debug panel, in the start's
/// town scene.
/// </summary>
public class SceneTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts from a freshly built town
    /// scene with the example data loaded.
    /// </summary>
    public SceneTests()
    {
        TownScene.Build();
        ExampleData.Load();
    }

    [Fact]
    public void SceneManagerComesFromItsPrefabAndOutlivesLevelLoads()
    {
        SceneManager First = SceneManager.Instance;
        // Instance makes a copy of the prefab rather than returning it, and the copy keeps the
        // plain name.
        Assert.NotSame(Resources.Load("Prefab/Global/SceneManager"), First.gameObject);
        Assert.Equal("SceneManager", First.name);
        Assert.Same(First.Obj_Town, First.Inst_TownMaster.gameObject);

        Application.LoadLevel("Other");
        Assert.True(First != null);

        // A second manager added by hand is destroyed within one frame, and the first stays as
        // Instance.
        SceneManager Second = new GameObject("Second").AddComponent<SceneManager>();
        Host.RunFrame(0f);
        Assert.True(Second == null);
        Assert.Same(First, SceneManager.Instance);

        UnityEngine.Object.Destroy(First.gameObject);
        GameObject Pair = new GameObject("Pair");
        Host.PutAsset("Pair", Pair);
        TownScene.Child(Pair, "A").AddComponent<SceneManager>();
        TownScene.Child(Pair, "B").AddComponent<SceneManager>();
        // Destroy in Unity takes effect at the end of the frame, so this frame removes First
        // before Pair is copied.
        Host.RunFrame(0f);
        UnityEngine.Object.Instantiate(Pair);
        Host.RunFrame(0f);
        SceneManager[] Left = (SceneManager[])UnityEngine.Object.FindObjectsOfType(typeof(SceneManager));
        // Between the template and its copy, exactly one manager is left, and it is the one named
        // B.
        Assert.Equal("B", Assert.Single(Left).name);
        Assert.Same(Left[0], SceneManager.Instance);
    }

    [Fact]
    public void TownPlacesTheUsersBuildingsAndBattleClearsTheResidents()
    {
        // With no building list, loading the town places no buildings.
        UserDataManager.Instance.MyBuildingList = null;
        SceneManager.Instance.LoadScene(eSceneType.TOWN);
        Transform Buildings = TownMaster.Instance._BuildController.transform;
        Assert.Equal(0, Buildings.childCount);

        ExampleData.Load();
        SceneManager.Instance.LoadScene(eSceneType.TOWN);
        Assert.True(SceneManager.Instance.Obj_Town.activeSelf);
        Assert.False(SceneManager.Instance.Obj_Battle.activeSelf);
        DefaultBuilding Defence = Buildings.GetChild(1).GetComponent<DefaultBuilding>();
        // The two buildings, and the key and table index of the second one, all come from the
        // example data.
        Assert.Equal(new[] { 2, 2, 3001 }, new[] { Buildings.childCount, Defence.DBKey, Defence.TableIndex });

        SceneManager.Instance.LoadScene(eSceneType.BATTLE);
        Host.RunFrame(0f);
        Assert.Equal(eSceneType.BATTLE, SceneManager.Instance.mSceneType);
        Assert.Equal(0, TownMaster.Instance.TownMainView.Obj_ResidentRoot.transform.childCount);
        Assert.True(SceneManager.Instance.Obj_Battle.activeSelf);
        Assert.False(SceneManager.Instance.Obj_Town.activeSelf);
    }

    [Fact]
    public void LoginResetsTheTownClosesTheConnectionsAndKeepsOnlyWhatOutlivesLoads()
    {
        SceneManager.Instance.LoadScene(eSceneType.BATTLE);
        // The ObjectManager is kept here because its Instance is null after login, while the
        // object itself can still be checked.
        ObjectManager Objects = ObjectManager.Instance;
        // Marking both sockets as connected shows whether the login scene closes them.
        AsyncSocket.Instance.IsConnected = true;
        GuildSocket.Instance.IsConnected = true;

        SceneManager.Instance.LoadScene(eSceneType.LOGIN);

        Assert.True(Objects.IsServerWarnning);
        Assert.True(SceneManager.Instance.Obj_Town.activeSelf);
        Assert.False(SceneManager.Instance.Obj_Battle.activeSelf);
        Assert.False(AsyncSocket.Instance.IsConnected);
        Assert.False(GuildSocket.Instance.IsConnected);
        Assert.Equal("NewLogin", Application.loadedLevelName);
        Assert.True(ObjectManager.Instance == null);
        Assert.True(SceneChangeMaster.Instance == null);
        Assert.True(SceneManager.Instance.Inst_TownMaster != null);
    }

    [Fact]
    public void TownBuffTimersRunOutOverFramesAndRebuildTheListInTheTownOnly()
    {
        SceneManager.Instance.LoadScene(eSceneType.TOWN);
        Transform BuffList = TownMaster.Instance.TownMainView.Grid_BuffList.transform;
        WD_Struct.BuffInfo Temple = UserDataManager.Instance.MyBuffList.elementVector[0];

        Host.RunFrame(1f);
        // The first buff has 0.5 s left after 1 s, so it started at 1.5 s. The list stays empty
        // while every buff still has time left.
        Assert.Equal(new[] { 0.5f, 0 }, new[] { Temple.m_fRemainSec, BuffList.childCount });
        Host.RunFrame(1f);
        // After a second more it would be at -0.5, but it stops at zero. The other buff, at 598
        // after 2 s, started at 600.
        Assert.Equal(0f, Temple.m_fRemainSec);
        Assert.Equal(598f, UserDataManager.Instance.MyBuffList.elementVector[1].m_fRemainSec);
        // The list is rebuilt only once a timer runs out, and it then holds only the buff that is
        // still running.
        Assert.Equal("8002", BuffList.GetChild(0).name);
        Assert.Equal(1, BuffList.childCount);

        ExampleData.Load();
        SceneManager.Instance.LoadScene(eSceneType.BATTLE);
        // Outside the town the timer still runs down to zero, but the list is not rebuilt and
        // keeps its one child.
        Host.RunFrame(2f);
        Assert.Equal(0f, UserDataManager.Instance.MyBuffList.elementVector[0].m_fRemainSec);
        Assert.Equal(1, BuffList.childCount);
    }

    [Fact]
    public void URLDataComesFromItsPrefabAndGivesTheTestLanguageAddress()
    {
        GameObject Prefab = new GameObject("URLData");
        // The settings are registered at the path Instance loads them from.
        Host.PutAsset("Prefab/Global/URLData", Prefab);
        URLData Settings = Prefab.AddComponent<URLData>();
        Settings.URL_Language_Dev = "language-dev";
        Settings.URL_Language_LangTest = "language-test";

        URLData Data = URLData.Instance;
        Application.LoadLevel("Other");

        Assert.NotSame(Settings, Data);
        Assert.True(Data != null);
        // The test-language address is returned, not the dev one.
        Assert.Equal("language-test", Data.GetLanguageURL());
    }

    [Fact]
    public void DebugResultButtonEndsTheBattleAndBringsTheTownBack()
    {
        SceneManager.Instance.LoadScene(eSceneType.BATTLE);
        NewBattleUI_Debug Panel = Object.FindObjectOfType(typeof(NewBattleUI_Debug)) as NewBattleUI_Debug;

        Panel.Btn_TestResult.GetComponent<UIButtonMessage>().OnClick();

        Assert.True(SceneManager.Instance.Obj_Town.activeSelf);
        Assert.False(SceneManager.Instance.Obj_Battle.activeSelf);
        Assert.Equal(eSceneType.TOWN, SceneManager.Instance.mSceneType);
    }

    [Fact]
    public void DebugSaveLogButtonAppendsTheNicknameToTheLogFile()
    {
        string LogPath = Path.Combine(Application.persistentDataPath, "DebugLog.txt");
        // The file already has a line, so the test can tell that the button appends rather than
        // overwrites.
        File.WriteAllText(LogPath, "before\n");
        SceneManager.Instance.LoadScene(eSceneType.BATTLE);
        NewBattleUI_Debug Panel = Object.FindObjectOfType(typeof(NewBattleUI_Debug)) as NewBattleUI_Debug;

        // Child 1 of the panel is the save-log button.
        Panel.transform.GetChild(1).GetComponent<UIButtonMessage>().OnClick();

        Assert.Equal(new[] { "before", "Tester" }, File.ReadAllLines(LogPath));
    }

    [Fact]
    public void StoreItemNewBadgeShowsAndHidesAndIsOptional()
    {
        StoreItemViewController Item = new GameObject("StoreItem").AddComponent<StoreItemViewController>();
        // Calling OnNew before NewImg is set must not throw.
        Item.OnNew();
        Item.NewImg = TownScene.Child(Item.gameObject, "NewImg").AddComponent<UISprite>();
        Item.NewImg.gameObject.SetActive(false);

        Item.OnNew();
        Assert.True(Item.NewImg.gameObject.activeSelf);
        Item.OffNew();
        Assert.False(Item.NewImg.gameObject.activeSelf);
    }
}

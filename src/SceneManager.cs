/*
 * Keeps one persistent SceneManager object and switches between the town and battle object trees,
 * or leaves for the login level. Instance finds or creates the singleton on demand, and Awake
 * removes duplicate copies. LoadScene records the requested scene type, then activates and
 * deactivates the town and battle roots to match it.
 */
using UnityEngine;

/// <summary>
/// 씬 매니저
/// </summary>
public class SceneManager : MonoBehaviour
{
    public GameObject Obj_Town;
    public GameObject Obj_Battle;
    public TownMaster   Inst_TownMaster;
    public NewBattleMaster Inst_BattleMaster;
    private static SceneManager mInstance = null;

    public bool FromSplash = false;
    public static SceneManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = FindObjectOfType(typeof(SceneManager)) as SceneManager;
                if (mInstance == null)
                {
                    // When no SceneManager is found in the loaded scenes, one is built from a
                    // bundled prefab and kept across level loads; this needs the prefab to carry a
                    // SceneManager component.
                    GameObject container = Instantiate(BundleResources.Load("Prefab/Global/SceneManager")) as GameObject;
                    container.name = "SceneManager";

                    DontDestroyOnLoad(container);
                    mInstance = container.GetComponent<SceneManager>();
                }
            }
            return mInstance;
        }
    }

    void Awake()
    {
        if (mInstance == null)
        {
            mInstance = this;
            DontDestroyOnLoad(gameObject);

            // If another SceneManager already exists, it becomes the instance and this newer object
            // removes itself so only one survives.
            SceneManager[] objs = FindObjectsOfType(typeof(SceneManager)) as SceneManager[];
            if (objs != null && objs.Length > 1)
            {
                // The survivor is a found object other than this one: objs[0], or objs[1] when
                // objs[0] is this.
                mInstance = objs[0] != this ? objs[0] : objs[1];
                Destroy(this.gameObject);
            }
        }
        else if (this.gameObject != mInstance.gameObject)
        {
            // A later copy whose object differs from the singleton's destroys itself and returns
            // before DontDestroyOnLoad can keep it.
            Destroy(this.gameObject);
            return;
        }
        else
        {
            DontDestroyOnLoad(gameObject);
        }
    }

	public eSceneType mSceneType;
    public void LoadScene(eSceneType eType)
    {
        mSceneType = eType;

        if (eType == eSceneType.TOWN)
        {
            Obj_Town.gameObject.SetActive(true);
            Obj_Battle.gameObject.SetActive(false);

            // Buildings are reloaded only once user building data exists, so entering town before
            // that data arrives skips the reload.
            if (UserDataManager.Instance.MyBuildingList != null)
                TownMaster.Instance._BuildController.LoadingBuildingFromGlobalData(false, false);
        }
        else if (eType == eSceneType.BATTLE)
        {
            // Town residents are cleared before the town root is deactivated.
            TownMaster.Instance.TownMainView.ClearResident(false);
            if (Obj_Battle.activeSelf == true)
            {
            }
            else
            {
                Obj_Battle.gameObject.SetActive(true);
            }
            Obj_Town.gameObject.SetActive(false);
        }
        else if (eType == eSceneType.LOGIN)
        {
            // ObjectManager and SceneChangeMaster are null-checked here, while both sockets below
            // are cleared unconditionally.
            if (ObjectManager.Instance != null)
                ObjectManager.Instance.SetServerWarnning(true);

            if (SceneChangeMaster.Instance != null)
                SceneChangeMaster.Instance.InitTownScene();

            AsyncSocket.Instance.ClearConnections(true);
            GuildSocket.Instance.ClearConnections(true);

            LevelLoadManager.LoadLevel("NewLogin");
        }
    }
}

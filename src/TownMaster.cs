using UnityEngine;

/// <summary>
/// The town: its main view and its building controller, and helpers for the town's UI.
/// </summary>
public class TownMaster : MonoBehaviour
{
    public TownMainViewController TownMainView;
    public BuildController _BuildController;

    /// <summary>
    /// The one that SceneManager holds.
    /// </summary>
    public static TownMaster Instance
    {
        get { return SceneManager.Instance.Inst_TownMaster; }
    }

    /// <summary>
    /// The atlas is loaded by its name.
    /// </summary>
    public void SetSpriteImage(ref UISprite Sprite, string SpriteName, string AtlasName)
    {
        Sprite.atlas = BundleResources.Load(AtlasName) as UIAtlas;
        Sprite.spriteName = SpriteName;
    }

    /// <summary>
    /// Groups the thousands: 12500 gives "12,500".
    /// </summary>
    public string NumberFormatConverter(int Value)
    {
        return Value.ToString("#,##0");
    }
}

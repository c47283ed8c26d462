/// <summary>
/// The scene that SceneManager shows.
/// </summary>
public enum eSceneType
{
    TOWN,
    BATTLE,
    LOGIN,
}

using UnityEngine;

/// <summary>
/// Loads the game's resources; there are no asset bundles here, so all come from Resources.
/// </summary>
public static class BundleResources
{
    public static Object Load(string Path)
    {
        return Resources.Load(Path);
    }
}

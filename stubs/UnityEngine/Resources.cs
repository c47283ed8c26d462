// Stand-in for the Unity engine's Resources: the assets that the host put at their paths.
namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            Object asset;
            Object.Assets.TryGetValue(path, out asset);
            return asset;
        }
    }
}

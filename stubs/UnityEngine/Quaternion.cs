// Stand-in for the Unity engine's Quaternion: the scripts only pass the identity rotation on.
namespace UnityEngine
{
    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }
}

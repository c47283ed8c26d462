// Stand-in for the Unity engine's Application: loading a level and the writable data folder.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "GameData")).FullName; }
        }

        /// <summary>
        /// Ends every root object that DontDestroyOnLoad did not keep; no level is built here.
        /// </summary>
        public static void LoadLevel(string name)
        {
            foreach (GameObject root in new List<GameObject>(Object.SceneRoots))
            {
                if (!root.mKept)
                    Object.DestroyNow(root);
            }
            loadedLevelName = name;
        }
    }
}

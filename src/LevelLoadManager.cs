/*
 * Loads a scene by name through Unity's Application.LoadLevel, passing the name on unchanged.
 */
using UnityEngine;

public static class LevelLoadManager
{
    public static void LoadLevel(string LevelName)
    {
        Application.LoadLevel(LevelName);
    }
}

using System.IO;
using UnityEngine;

public static class DebugUtil
{
    /// <summary>
    /// Writes the text as a line of the log file in persistentDataPath, after what it held when bAppend.
    /// </summary>
    public static void WriteLog(string Text, bool bAppend)
    {
        using (StreamWriter Writer = new StreamWriter(Path.Combine(Application.persistentDataPath, "DebugLog.txt"), bAppend))
        {
            Writer.WriteLine(Text);
        }
    }
}

using UnityEngine;

/// <summary>
/// A building placed in the town: its table row and its key in the user's stored buildings.
/// </summary>
public class DefaultBuilding : MonoBehaviour
{
    public int TableIndex;
    public int DBKey;
}

using UnityEngine;

/// <summary>
/// The battle, as SceneManager refers to it.
/// </summary>
public class NewBattleMaster : MonoBehaviour
{
}

using UnityEngine;

/// <summary>
/// Hands a long touch on its object to EventReceiver.
/// </summary>
public class LongTouchDelegator : MonoBehaviour
{
    public GameObject EventReceiver;
}

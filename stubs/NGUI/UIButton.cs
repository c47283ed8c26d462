// Stand-in for the NGUI library's UIButton: whether the button takes clicks.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

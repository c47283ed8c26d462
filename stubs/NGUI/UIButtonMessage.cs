// Stand-in for the NGUI library's UIButtonMessage: a click sends functionName to target, with the
// button's own object.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;

    public void OnClick()
    {
        target.SendMessage(functionName, gameObject);
    }
}

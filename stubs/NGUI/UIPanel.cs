// Stand-in for the NGUI library's UIPanel: the component that draws the widgets below it.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}

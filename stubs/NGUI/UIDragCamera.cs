// Stand-in for the NGUI library's UIDragCamera: drags a camera with the touch; nothing drags here.
using UnityEngine;

public class UIDragCamera : MonoBehaviour
{
}

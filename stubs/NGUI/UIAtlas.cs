// Stand-in for the NGUI library's UIAtlas: a sheet of sprites, here only a named object.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}

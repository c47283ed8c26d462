// Stand-in for the NGUI library's UISprite: which sprite of which atlas it draws.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public string spriteName;
    public UIAtlas atlas;
}

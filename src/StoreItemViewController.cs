/*
 * Holds one store entry's item data and UI widgets, and shows or hides a marker sprite while
 * tracking that state in a private flag.
 */
using UnityEngine;

public class StoreItemViewController : MonoBehaviour {
    private bool IsNew;
    public WD_Struct.ItemInfo ItemInfo;
    public int ItemCountValue;
    public UILabel ItemName;
    public UILabel ItemCount;
    public UISprite ItemImage;
    public UISprite NewImg;
    public UIButtonMessage Msg_Input;
    public void OnNew()
    {
        // With no marker sprite assigned, nothing changes, including the flag.
        if (NewImg != null)
        {
            NewImg.gameObject.SetActive(true);
            IsNew = true;
        }
    }
    public void OffNew()
    {
        if (NewImg != null)
        {
            NewImg.gameObject.SetActive(false);
            IsNew = false;
        }
    }
}

/*
 * Switches a defence panel's gem slots one way only: slots 1 and 2 can be hidden, and all three
 * can be made unclickable or shown as locked. Nothing here shows a slot again, re-enables its
 * button or unlocks it, so a panel keeps these states until other code resets its objects.
 */
using UnityEngine;

/// <summary>
/// The three gem slots of a defence building: each can be hidden, made unselectable or locked.
/// </summary>
public class GemSettingSlotView : MonoBehaviour
{
    public GameObject Obj_Slot1;
    public GameObject Obj_Slot2;
    public UIButton Btn_Slot1;
    public UIButton Btn_Slot2;
    public UIButton Btn_Slot3;
    public GameObject Obj_Lock1;
    public GameObject Obj_Lock2;
    public GameObject Obj_Lock3;

    public void OffSlot1()
    {
        Obj_Slot1.SetActive(false);
    }

    public void OffSlot2()
    {
        Obj_Slot2.SetActive(false);
    }

    public void NotCanSelectSlot1()
    {
        Btn_Slot1.isEnabled = false;
    }

    public void NotCanSelectSlot2()
    {
        Btn_Slot2.isEnabled = false;
    }

    public void NotCanSelectSlot3()
    {
        Btn_Slot3.isEnabled = false;
    }

    public void LockSlot1()
    {
        Obj_Lock1.SetActive(true);
    }

    public void LockSlot2()
    {
        Obj_Lock2.SetActive(true);
    }

    public void LockSlot3()
    {
        Obj_Lock3.SetActive(true);
    }
}

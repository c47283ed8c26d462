/*
 * Holds scene references and two integer indices for a stage building item, with no behaviour.
 */
using UnityEngine;

public class StageBuildingItem : MonoBehaviour {

    public Transform Object3D_Parent;
    public UILabel Label_Name;
    public UIDragCamera DragCamera;
    [HideInInspector]
    public int BaseIndex;
    [HideInInspector]
    public int TableIndex;

}

// Stand-in for the NGUI library's UIGrid: lays its children out one under another, in name order.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public bool repositionNow;
    public float cellHeight = 200f;

    public void Reposition()
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
            children.Add(transform.GetChild(i));
        children.Sort(delegate (Transform a, Transform b) { return string.Compare(a.name, b.name, StringComparison.Ordinal); });

        for (int i = 0; i < children.Count; i++)
            children[i].localPosition = new Vector3(0f, -i * cellHeight, 0f);
        repositionNow = false;
    }
}

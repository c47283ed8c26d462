// Stand-in for the NGUI library's UIGrid: lays its children out one under another, in name order, at once
// on Reposition, or at its next Update when repositionNow is set.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public bool repositionNow;
    public float cellHeight = 200f;

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>
    /// Children whose Destroy is pending take no place: they are gone before the frame is drawn.
    /// </summary>
    public void Reposition()
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (!UnityEngine.Object.PendingDestroys.Contains(child.gameObject))
                children.Add(child);
        }
        children.Sort(delegate (Transform a, Transform b) { return string.Compare(a.name, b.name, StringComparison.Ordinal); });

        for (int i = 0; i < children.Count; i++)
            children[i].localPosition = new Vector3(0f, -i * cellHeight, 0f);
    }
}

/*
 * Serializable data pairing an effect instance with its target transform, local placement and
 * path.
 */
using UnityEngine;

[System.Serializable]
public class EnvObj_EffectNode
{
    public GameObject InstanceObj;
    public Transform TargetNode;
    public Vector3 LocalPos;
    public Vector3 LocalScale;
    public string Path;
}

/*
 * Serializable pair of GameObject prefab references, so Unity can store both in one field.
 */
using UnityEngine;

[System.Serializable]
public class EffectOpenClose {
	public GameObject Prefab_Open;
	public GameObject Prefab_Close;
}

// Stand-in for the Unity engine's HideInInspector attribute; it only marks a field for the editor.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}

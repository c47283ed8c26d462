// Stand-in for the Unity engine's MonoBehaviour: a script component whose Awake, Update and message
// handlers the engine calls by name, private ones included.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal void Call(string methodName, params object[] args)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    int count = method.GetParameters().Length;
                    if (method.Name == methodName && count <= args.Length)
                    {
                        method.Invoke(this, count == 0 ? null : args);
                        return;
                    }
                }
            }
        }
    }
}

// Stand-in for the Unity engine's Object: not the engine, only the rules that the game's scripts lean on
// (prefab copies, deferred Destroy, a destroyed object equal to null, the scene's lookups).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<GameObject> SceneRoots = new List<GameObject>();
        internal static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();
        internal static readonly List<Object> PendingDestroys = new List<Object>();

        internal bool mDestroyed;
        string mName = string.Empty;

        public virtual string name
        {
            get { return mName; }
            set { mName = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aGone = ReferenceEquals(a, null) || a.mDestroyed;
            bool bGone = ReferenceEquals(b, null) || b.mDestroyed;
            if (aGone || bGone)
                return aGone && bGone;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Copies a GameObject with its children and components. Every reference inside the copy that
        /// pointed at a part of the original points at the copy's own part, as with a prefab.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = ((GameObject)original).Copy(copies);
            copy.name = original.name + "(Clone)";

            foreach (KeyValuePair<Object, Object> pair in copies)
            {
                if (pair.Key is Transform || !(pair.Key is Component))
                    continue;

                for (Type type = pair.Key.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(pair.Key);
                        Object part = value as Object;
                        if (!ReferenceEquals(part, null) && copies.ContainsKey(part))
                            value = copies[part];
                        field.SetValue(pair.Value, value);
                    }
                }
            }

            foreach (Object part in new List<Object>(copies.Values))
            {
                MonoBehaviour behaviour = part as MonoBehaviour;
                if (!ReferenceEquals(behaviour, null))
                    behaviour.Call("Awake");
            }
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = (GameObject)Instantiate(original);
            copy.transform.localPosition = position;
            return copy;
        }

        /// <summary>
        /// Takes effect at the end of the frame, so a loop over a parent's children still sees them all.
        /// </summary>
        public static void Destroy(Object obj)
        {
            PendingDestroys.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.mDestroyed)
                return;

            Component component = obj as Component;
            if (!ReferenceEquals(component, null))
            {
                component.gameObject.mComponents.Remove(component);
                component.mDestroyed = true;
                return;
            }

            GameObject gameObject = (GameObject)obj;
            gameObject.transform.Detach();
            gameObject.MarkDestroyed();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Component component = target as Component;
            GameObject gameObject = ReferenceEquals(component, null) ? (GameObject)target : component.gameObject;
            gameObject.mKept = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>
        /// The active components of that type in the scene, in an array of the type asked for; assets
        /// are not in the scene.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Component> found = new List<Component>();
            foreach (Component component in SceneComponents())
            {
                if (type.IsInstanceOfType(component) && component.gameObject.activeInHierarchy)
                    found.Add(component);
            }

            Object[] result = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo((Component[])result);
            return result;
        }

        internal static List<Component> SceneComponents()
        {
            List<Component> components = new List<Component>();
            foreach (GameObject root in SceneRoots)
                root.CollectComponents(components);
            return components;
        }
    }
}
